/*
 * Proxy whose three no-argument methods are called from Java by name; each forwards to the
 * matching ISDKListener method, so the names must match the Java interface exactly.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class SDKListener : AndroidJavaProxy
	{
		ISDKListener listener;
		
		internal SDKListener(ISDKListener listener) 
			: base(Utils.UnitySDKListenerClassName) {
			this.listener = listener;
		}
		
		void OnFinishedListener()
		{
			listener.OnFinishedListener ();
		}
		
		void OnFinishedExcuteListener() 
		{
			listener.OnFinishedExcuteListener ();
		}
		
		void OnErrorListener()
		{
			listener.OnErrorListener ();
		}
	}
}
