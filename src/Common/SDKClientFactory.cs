using SDK.Common;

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
			return new SDK.Android.AndroidSDKClient (listener);
		}

		internal static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			// Android
			return new SDK.Android.AndroidInterstitialAdClient (listener);
		}	

		internal static GAClient GetIGAClient()
		{
			// Android
			return new SDK.Android.AndroidGAClient ();
		}	

		internal static LBClient GetILBClient(ILBListener listener)
		{
			// Android
			return new SDK.Android.AndroidLBClient (listener);
		}
	}
}
