/*
 * Ad client used off Android that logs each request. Its show paths at once report failure to the
 * listener, with an empty ads type and "not Android platform", so callers run their failure
 * handling synchronously.
 */
using System;
using UnityEngine;

namespace SDK.Common
{
		internal class DummyAdClient : IntertitialAdClient
		{
		
		IAdListener listener = null;
		
		public DummyAdClient(IAdListener listener)
		{
			this.listener = listener;
			Debug.Log ("Created DummyAdClient");
		}
		
		public void setAdListener() {
			
			Debug.Log ("Dummy set ads listener");
		}
		
		public bool loadAndShow(String param) {
			Debug.Log("Dummy load and show with activity, param = " + param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
			// Returns true although the listener has just been told the ad failed.
			return true;
		
		}
		
		public bool loadAndShowWithoutActivity(String param) {
			Debug.Log("Dummy load and show without activity, param = " + param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
			return true;
			
		}
				
		/// <summary>
		/// Loading only logs and raises no callback, so preloads produce no events here.
		/// </summary>
		public void loadAd(String param) {
			Debug.Log("Dummy load ad with activity, param = " + param);	
			

		}
		
		public void loadAdWithoutActivity(String param) {
			Debug.Log("Dummy load ad without activity, param = " + param);
			

		}
		
		public void showAd(String param) {
			Debug.Log("Dummy show ad with activity, param = " + param);
			listener.OnFailedListener(string.Empty, param, "not Android platform");
		}
		
		public void showTest(String str) {

			Debug.Log("Dummy " + str);
		}
		
	}
}
