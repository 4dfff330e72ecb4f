/*
 * Carries the two integer codes of an activity result; requestResult holds the result code.
 */
using System;

namespace SDK.Api
{
	public class LBListenerEventAgr : System.EventArgs
	{
		public LBListenerEventAgr()
		{
		}
		
		public int requestCode { get; set; }
		
		public int requestResult { get; set; }	
	}
}
