/*
 * Drives interstitial ads on Android by calling static Java methods on three classes, most of them
 * with the activity cached at construction. The IAdListener given to the constructor reaches Java
 * only in setAdListener, so callbacks arrive in C# only after that call.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
		internal class AndroidInterstitialAdClient : IntertitialAdClient
		{
		
		AndroidJavaObject activity;
		AndroidJavaClass sdkNew;
		AndroidJavaClass startClass;
		AndroidJavaClass smartAdsControl;

		IAdListener listener;
		public AndroidInterstitialAdClient (IAdListener listener)
		{
			this.listener = listener;

			AndroidJavaClass playerClass = new AndroidJavaClass (Utils.UnityActivityClassName);
			activity = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");
			
			sdkNew = new AndroidJavaClass(Utils.SDKNewClassName);

			startClass = new AndroidJavaClass(Utils.StartClassName);

			smartAdsControl = new AndroidJavaClass(Utils.SmartAdsClassName);

		}

		public void setAdListener() {

			// Each call wraps the same listener in a new AdListener proxy and hands that proxy to
			// Java.
			startClass.CallStatic("setUnityAdsListener", new AdListener(listener));

		}

		/// <summary>
		/// Both loadAndShow methods call the same Java method name. Only the argument list differs,
		/// which selects a different Java overload, and the Java boolean is returned as is.
		/// </summary>
		public bool loadAndShow(String param) {
			return startClass.CallStatic<bool>("loadAndShowIntersAd", param, activity);

		}

		public bool loadAndShowWithoutActivity(String param) {
			return startClass.CallStatic<bool>("loadAndShowIntersAd", param);

		}

		
		public void loadAd(String param) {
			// Any exception from the Java call is caught and dropped, so a failed load is not
			// passed on to the caller.
			try {
				smartAdsControl.CallStatic ("loadIntersAds", param, activity);
			} catch(Exception) {

			}
			
		}
		
		public void loadAdWithoutActivity(String param) {
			try{
				smartAdsControl.CallStatic ("loadIntersAds", param);
			} catch(Exception) {

			}

		}
		
		public void showAd(String param) {
			smartAdsControl.CallStatic("showIntersAds", param, activity);
			
		}
		
		public void showTest(String str) {
			sdkNew.CallStatic("showTest", activity, str);
		}
		
	}
}
