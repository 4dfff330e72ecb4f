/*
 * Public ad API that both sends requests and receives their results. It passes itself to the
 * factory as the IAdListener, and the chosen client reports outcomes through the explicit
 * interface methods. Those methods turn each report into an AdListenerEventAgr and raise the
 * matching event. On Android, setAdListener must be called before any outcome arrives.
 */
using System;
using UnityEngine;

namespace SDK.Api
{
		public class InterstitialAdControl : SDK.Common.IAdListener
		{
		
		private SDK.Common.IntertitialAdClient client;

		/// <summary>
		/// Starting each event with an empty delegate means raising it needs no null check, even
		/// with no subscribers.
		/// </summary>
		public event EventHandler<AdListenerEventAgr> AdOpened = delegate {};

		public event EventHandler<AdListenerEventAgr> AdFailed = delegate {};

		public event EventHandler<AdListenerEventAgr> AdDismissed = delegate {};

		public InterstitialAdControl()
		{
			client = SDKClientFactory.GetIAdClient(this);		
		}

		/// <summary>
		/// The explicit implementation keeps these callbacks off the public surface; only the
		/// client can invoke them, through the interface.
		/// </summary>
		void SDK.Common.IAdListener.OnOpendListener(String adsType, String param)
		{
			#region
			// An opened ad carries no error, so error is set to String.Empty rather than left
			// null.
			AdListenerEventAgr args = new AdListenerEventAgr()
			{	adsType = adsType,
				param = param,
				error = String.Empty
			};
			
            AdOpened(this, args);
			#endregion
		}
		
		void SDK.Common.IAdListener.OnFailedListener(String adsType, String param, String error)
		{
			#region
			AdListenerEventAgr args = new AdListenerEventAgr()
			{	adsType = adsType,
				param = param,
				error = error
			};
			
            AdFailed(this, args);
			#endregion
		}
		
		void SDK.Common.IAdListener.OnDismissListener(String adsType, String param)
		{
			#region
			AdListenerEventAgr args = new AdListenerEventAgr()
			{	adsType = adsType,
				param = param,
				error = String.Empty
			};
			
            AdDismissed(this, args);
			#endregion
		}

		public void setAdListener() {
				
			client.setAdListener();
		}
		
		public bool loadAndShow(String param) {
			
			return client.loadAndShow(param);
		}
		
		public bool loadAndShowWithoutActivity(String param) {
			
			return client.loadAndShowWithoutActivity(param);
		}
		
		public void loadAd(String param) {
			
			client.loadAd(param);
		}
		
		public void loadAdWithoutActivity(String param) {
			
			client.loadAdWithoutActivity(param);
		}
		
		public void showAd(String param) {
			
			client.showAd(param);
		}
		
		public void showTest(String str) {

			client.showTest(str);
		}
		
	}
}
