/*
 * Off-Android tracking client that writes each call to the Unity log instead of sending it
 * anywhere.
 */
using System;
using UnityEngine;
namespace SDK.Common
{
		internal class DummyGAClient : GAClient
		{

		public DummyGAClient()
		{
			Debug.Log ("Created DummyClient");
		}
		
		public void trackAppView() {
			Debug.Log("GA track app view");
		}
		
		public void trackScreenView(String screenName) {
			Debug.Log("GA track screen view = " + screenName);
		}
		
		public void trackEvent(String screenName, String category, String action, String label) {

			Debug.Log("GA track event: screenName = " + screenName + ", category = " + category + ", action = " + action + ", label = " + label);
		}

		public String getPackageName() {
			Debug.Log("get packagename");
			// Returns an empty string, so labels built from the package name are empty off
			// Android.
			return String.Empty;
		}
		
	}
}
