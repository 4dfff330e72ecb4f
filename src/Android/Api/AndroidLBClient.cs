/*
 * Wraps a Java control object built once in the constructor with the current activity. Each
 * sign-in, leaderboard and achievement call goes to that object's instance method of the same
 * name. The constructor also registers the listener with Java at once, so activity results can
 * flow back through LBListener without any further setup call.
 */
using System;
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class AndroidLBClient : LBClient
	{
	
		AndroidJavaObject activity;
		AndroidJavaClass unityMyActivity;
		AndroidJavaClass lbControlClass;
		/// <summary>
		/// This instance serves every call except showTest, which goes through the static class
		/// handle instead.
		/// </summary>
		AndroidJavaObject lbControl;

		ILBListener listener;

		public AndroidLBClient(ILBListener listener) 
		{
			this.listener = listener;

			AndroidJavaClass playerClass = new AndroidJavaClass (Utils.UnityActivityClassName);
			activity = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");
			
			unityMyActivity = new AndroidJavaClass(Utils.UnityMyActivityClassName);
			
			lbControlClass = new AndroidJavaClass(Utils.LBControlClassName);
			
			lbControl = new AndroidJavaObject(Utils.LBControlClassName, activity);
			
			setUnityLBListener ();
		}

		public void setUnityLBListener() {
			
			// Each call hands Java a new LBListener proxy that wraps the same listener.
			unityMyActivity.CallStatic("setUnityLBListener", new LBListener(listener));			
		}

		public void init() {
			lbControl.Call("init", activity);
		}
		
		public void connect() {
			lbControl.Call("connect");
		}
		
		public void disConnect() {
			lbControl.Call("disConnect");
		}
		
		public void signin() {
			lbControl.Call("signin");
		}
		
		public void signout() {
			lbControl.Call("signout");
		}
		
		public bool isSignedIn() {
			// Returns whatever the Java method reports at the moment of the call.
			return lbControl.Call<bool>("isSignedIn");
		}
		
		public void showAllLeaderboards() {
			lbControl.Call("showAllLeaderboards", activity);
		}
		
		public void showLeaderboard(String leaderboardID) {
			lbControl.Call("showLeaderboard", activity, leaderboardID);
		}
		
		public void showAchievements() {
			lbControl.Call("showAchievements", activity);
		}
		
		public void unlockAchievement(String achievementID) {
			lbControl.Call("unlockAchievement", achievementID);
		}
		
		public void incrementAchievement(String achievementID, int score) {
			lbControl.Call("incrementAchievement", achievementID, score);
		}
		
		public void submitScore(String leaderboardID, int score) {
			lbControl.Call("submitScore", leaderboardID, score);
		}
		
		/// <summary>
		/// Passes codes that came from Java back into the control object; the callers shown do this
		/// from their LBOnActivityResult handler.
		/// </summary>
		public void onActivityResult(int requestCode, int resultCode) {	

			lbControl.Call("onActivityResult", requestCode, resultCode);
		}

		public void showTest(String str) {
			
			lbControlClass.CallStatic("showTest", activity, str);
		}
	}
}
