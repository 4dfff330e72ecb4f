/*
 * Public API for sign-in, leaderboards and achievements; it gets its client from the factory and
 * passes itself as the ILBListener. Activity results reported by the client are raised as
 * LBOnActivityResult. DemoScript and CameraStart subscribe to that event and hand the codes back
 * through onActivityResult, so they reach the client again.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Api
{
	public class LBControl : SDK.Common.ILBListener
	{
	
	private LBClient client;

	/// <summary>
	/// The empty default delegate means the event can be raised without a null check.
	/// </summary>
	public event EventHandler<LBListenerEventAgr> LBOnActivityResult = delegate {};
	
		public LBControl()
		{
			client = SDKClientFactory.GetILBClient(this);		
		}

		/// <summary>
		/// Invoked only by the client. On Android this happens when Java calls LBListener;
		/// DummyLBClient never calls it.
		/// </summary>
		void SDK.Common.ILBListener.OnActivityResult(int requestCode, int requestResult)
		{
			#region
			LBListenerEventAgr args = new LBListenerEventAgr()
			{	requestCode = requestCode, 
				requestResult = requestResult
	    	};
			
            LBOnActivityResult(this, args);
			#endregion
		}

		public void init() {

			client.init ();
		}

		public void connect() {

			client.connect ();
		}
		
		public void disConnect() {

			client.disConnect ();
		}
				
		public void signin() {

			client.signin ();
		}
		
		public void signout() {

			client.signout ();
		}
		
		public bool isSignedIn() {
			
			return client.isSignedIn();
		}
		
		public void showAllLeaderboards() {
			
			client.showAllLeaderboards();
		}
		
		public void showLeaderboard(String leaderboardID) {
			
			client.showLeaderboard(leaderboardID);	
		}
		
		public void showAchievements() {
			
			client.showAchievements();	
		}
		
		public void unlockAchievement(String achievementID) {
			
			client.unlockAchievement(achievementID);	
		}
		
		public void incrementAchievement(String achievementID, int score) {
			
			client.incrementAchievement(achievementID, score);	
		}
		
		public void submitScore(String leaderboardID, int score) {

			client.submitScore(leaderboardID, score);	
		}

		/// <summary>
		/// Takes codes from LBOnActivityResult back to the client; both callers shown call it from
		/// their handler of that event.
		/// </summary>
		public void onActivityResult(int requestCode, int resultCode) {
			
			client.onActivityResult (requestCode, resultCode);

		}

		public void showTest(String str) {
			
			client.showTest(str);
		}
		
	}
}
