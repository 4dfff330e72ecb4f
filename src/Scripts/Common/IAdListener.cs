/*
 * Ad callbacks for opened, failed and dismissed, each carrying the ad type and a parameter string.
 */
namespace SDK.Common
{
	interface IAdListener
	{
		void OnOpendListener(string adsType, string param);
		void OnFailedListener(string adsType, string param, string error);
		void OnDismissListener(string adsType, string param);
	}
}
