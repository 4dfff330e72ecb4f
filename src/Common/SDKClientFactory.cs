/*
 * Chooses between the Android and dummy implementation of each client interface by checking
 * Application.platform at the moment of the call. Each call builds a new client and nothing is
 * cached, so every control object owns its own instance and, on Android, its own Java handles.
 */
using SDK.Common;
using UnityEngine;

namespace SDK
{
	internal class SDKClientFactory
	{

		public SDKClientFactory ()
		{
		}
		
		internal static SDKClient GetISDKClient(ISDKListener listener)
		{
			// Android
			if (Application.platform == RuntimePlatform.Android)
				return new SDK.Android.AndroidSDKClient (listener);
			// Any platform other than Android, the editor included, gets the logging dummy.
			return new DummyClient (listener);
		}

		internal static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			// Android
			if (Application.platform == RuntimePlatform.Android)
				return new SDK.Android.AndroidInterstitialAdClient (listener);
			return new DummyAdClient (listener);
		}	

		internal static GAClient GetIGAClient()
		{
			// Android
			if (Application.platform == RuntimePlatform.Android)
				return new SDK.Android.AndroidGAClient ();
			return new DummyGAClient ();
		}	

		internal static LBClient GetILBClient(ILBListener listener)
		{
			// Android
			if (Application.platform == RuntimePlatform.Android)
				return new SDK.Android.AndroidLBClient (listener);
			return new DummyLBClient (listener);
		}
	}
}
