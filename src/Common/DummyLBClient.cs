/*
 * Off-Android client for sign-in, leaderboard and achievement calls: each method logs its name and
 * arguments and does nothing else. The listener is not kept, so LBOnActivityResult is never
 * raised. The only value returned, from isSignedIn, is always false.
 */
using System;
using UnityEngine;

namespace SDK.Common
{
	internal class DummyLBClient : LBClient
	{
	

		
		public DummyLBClient(ILBListener listener)
		{
			Debug.Log ("Created DummyLBClient");
		}
		
		
		public void init() {
			Debug.Log("Dummy LB init");
		}
		
		public void connect() {
			Debug.Log("Dummy LB connect");
		}
		
		public void disConnect() {
			Debug.Log("Dummy LB disConnect");
		}
		
		public void signin() {
			Debug.Log("Dummy LB signin");
		
		}
		
		public void signout() {
			Debug.Log("Dummy LB signout");
		}
		
		public bool isSignedIn() {
			Debug.Log("Dummy LB isSignedIn");
			// Always false, so CameraStart's sign-in check never submits the stored high score
			// outside Android.
			return false;
		}
		
		public void showAllLeaderboards() {
			Debug.Log("Dummy LB showAllLeaderboards");
		}
		
		public void showLeaderboard(String leaderboardID) {
			Debug.Log("Dummy LB showLeaderboard: " + leaderboardID);	
		}
		
		public void showAchievements() {
			Debug.Log("Dummy LB showAchievements");	
		}
		
		public void unlockAchievement(String achievementID) {
			Debug.Log("Dummy LB unlockAchievement: " + achievementID);	
		}
		
		public void incrementAchievement(String achievementID, int score) {
			Debug.Log("Dummy LB incrementAchievement: " + achievementID + " & score = " + score);
		}
		
		public void submitScore(String leaderboardID, int score) {
			Debug.Log("Dummy LB submitScore: id=" + leaderboardID + " & score=" + score);	
		}
		
		/// <summary>
		/// Logs the codes only; nothing reaches LBControl's event from here.
		/// </summary>
		public void onActivityResult(int requestCode, int resultCode) {	
			Debug.Log("Dummy LB onActivityResult: requestCode = " + requestCode + ", resultCode = " + resultCode);	
		}

		public void showTest(String str) {
			
			Debug.Log ("Dummy " + str);
		}
	}	
	
}
