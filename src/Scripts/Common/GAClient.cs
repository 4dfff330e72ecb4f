/*
 * Contract for analytics clients: app views, screen views, events, and the package name.
 */
namespace SDK.Common
{
	interface GAClient
	{
		void trackAppView();
		void trackScreenView(string screenName);
		void trackEvent(string screenName, string category, string action, string label);
		string getPackageName();
	}
}
