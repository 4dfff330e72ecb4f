/*
 * Event payload for ad callbacks; error is String.Empty unless the ad failed.
 */
using System;

namespace SDK.Api
{
	public class AdListenerEventAgr : System.EventArgs
	{
		public AdListenerEventAgr()
		{
		}

		public String adsType { get; set; }
		
		public String param { get; set; }
		
		public String error { get; set; }
	}
}
