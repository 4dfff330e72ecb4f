/*
 * Off-Android SDK client that only logs; the listener is ignored, so no SDK events fire.
 */
using System;
using UnityEngine;

namespace SDK.Common
{
	internal class DummyClient:SDKClient
	{

		public DummyClient(ISDKListener listener) {

			Debug.Log ("Created DummyClient");
		}

		public void startSDK() {

			Debug.Log ("Dummy start SDK");
		}
		
		public void exitApp() {
			
			Debug.Log ("Dummy exit App");
			// Application.Quit has no effect in the Unity editor.
			Application.Quit ();
		}
		
		public void showTest(String str) {
			
			Debug.Log ("Dummy " + str);
		}
	}	
}
