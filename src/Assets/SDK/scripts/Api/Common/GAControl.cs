/*
 * Public tracking entry point that takes a platform client from SDKClientFactory at construction
 * and forwards each call to it unchanged, so callers need not know which client runs.
 */
using System;

namespace SDK.Api
{
		public class GAControl
		{
		
			private SDK.Common.GAClient client;
			public GAControl()
			{
				client = SDKClientFactory.GetIGAClient();		
			}
		
			public void trackAppView() {
				
				client.trackAppView();
			}
		
			public void trackScreenView(String screenName) {
				
				client.trackScreenView(screenName);
			}
		
			public void trackEvent(String screenName, String category, String action, String label) {
				
				client.trackEvent(screenName, category, action, label);
			}

			public String getPackageName() {

				return client.getPackageName ();
			}
		}

}
