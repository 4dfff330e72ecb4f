/*
 * Receives activity results from Java, dispatched by method name, and passes both codes unchanged
 * to the wrapped ILBListener.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class LBListener : AndroidJavaProxy
	{
		ILBListener listener;
		
		internal LBListener(ILBListener listener) 
			: base(Utils.UnityLBListenerClassName) {
			this.listener = listener;
		}
		
		void OnActivityResult(int requestCode, int resultCode)
		{
			listener.OnActivityResult (requestCode, resultCode);
		}
	}
}
