/*
 * Contract for interstitial ads: set a listener, then load, show, or load-and-show by a string
 * parameter, with or without an activity.
 */
namespace SDK.Common
{
	interface IntertitialAdClient
	{
		void setAdListener();
		bool loadAndShow(string param);
		bool loadAndShowWithoutActivity(string param);
		void loadAd(string param);
		void loadAdWithoutActivity(string param);
		void showAd(string param);
		void showTest(string str);
	}	
}
