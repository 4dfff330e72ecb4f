/*
 * Forwards tracking calls to static methods of a Java class. The current Unity activity, captured
 * once in the constructor, is passed as the first argument of each call.
 */
using System;
using UnityEngine;

namespace SDK.Android
{
	internal class AndroidGAClient : SDK.Common.GAClient
	{
		private AndroidJavaObject activity;
		
		private AndroidJavaClass gaTracker;

		public AndroidGAClient ()
		{
			AndroidJavaClass playerClass = new AndroidJavaClass (Utils.UnityActivityClassName);
			// currentActivity is read only here, and every later call reuses the cached reference.
			activity = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");

			gaTracker = new AndroidJavaClass (Utils.GATrackerClassName);

		}
		
		public void trackAppView() {
			gaTracker.CallStatic("trackAppView", activity);
		}
		
		public void trackScreenView(String screenName) {
			gaTracker.CallStatic("trackScreenView", activity, screenName);
		}
		
		public void trackEvent(String screenName, String category, String action, String label) {
			gaTracker.CallStatic("trackEvent", activity, screenName, category, action, label);
		}

		public String getPackageName() {

			// Calls the activity's own getPackageName instance method and returns the Java string
			// as it comes back.
			return activity.Call<String> ("getPackageName");

		}

	}
}
