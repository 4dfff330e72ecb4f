/*
 * Starts the Java side by passing the current activity and an SDKListener proxy to a static start
 * method. The stored listener is used only when startSDK wraps it, so no callbacks arrive before
 * that call.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class AndroidSDKClient : SDKClient
	{
	
		AndroidJavaObject activity;
		AndroidJavaClass sdkNew;
		AndroidJavaClass notif;

		ISDKListener listener;
		public AndroidSDKClient(ISDKListener listener) 
		{
			
			this.listener = listener;
			AndroidJavaClass playerClass = new AndroidJavaClass (Utils.UnityActivityClassName);
			activity = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");
			
			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);

			notif = new AndroidJavaClass(Utils.NotifClassName);
		}

		public void startSDK() {
			sdkNew.CallStatic("start", activity, new SDKListener(listener));

		}

		public void exitApp() {
			// Only asks Java to show its end notification; nothing here quits the app.
			notif.CallStatic("showEndNotif", activity);

		}

		public void showTest(String str) {

			sdkNew.CallStatic("showTest", activity, str);
		}
	}
}
