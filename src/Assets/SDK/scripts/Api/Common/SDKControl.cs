/*
 * Public SDK entry point that passes itself to the factory as the ISDKListener. It turns each of
 * the three listener callbacks into a same-named event carrying EventArgs.Empty. On Android the
 * callbacks can only begin once startSDK hands Java the proxy.
 */
using System;
using UnityEngine;

namespace SDK.Api
{
		public class SDKControl : SDK.Common.ISDKListener
		{
		
		private SDK.Common.SDKClient client;
		
		/// <summary>
		/// Empty default delegates let these events be raised with no subscribers.
		/// </summary>
		public event EventHandler<EventArgs> SDKFinishedListener = delegate {};
		
		public event EventHandler<EventArgs> SDKFinishedExcuteListener = delegate {};
		
		public event EventHandler<EventArgs> SDKErrorListener = delegate {};
		
		public SDKControl()
		{
			client = SDKClientFactory.GetISDKClient(this);		
		}

		void SDK.Common.ISDKListener.OnFinishedListener()
		{
			SDKFinishedListener(this, EventArgs.Empty);
		}
		
		void SDK.Common.ISDKListener.OnFinishedExcuteListener()
		{
			SDKFinishedExcuteListener(this, EventArgs.Empty);
		}
		
		void SDK.Common.ISDKListener.OnErrorListener()
		{
			SDKErrorListener(this, EventArgs.Empty);
		}
	
		public void startSDK() {
			
			client.startSDK();
		}
		
		public void exitApp() {

			client.exitApp();
		}
		
		public void showTest(String str) {

			client.showTest(str);
		}
	}
}
