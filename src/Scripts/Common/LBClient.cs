/*
 * Contract for a leaderboard and achievements client: initialise and connect, sign in or out,
 * check sign-in, show boards and achievements, unlock or increment achievements, submit scores,
 * and forward activity results.
 */
namespace SDK.Common
{
	interface LBClient
	{
		void init();
		void connect();
		void disConnect();
		void signin ();
		void signout ();
		bool isSignedIn ();
		void showAllLeaderboards ();
		void showLeaderboard(string leaderboardID);
		void showAchievements();
		void unlockAchievement(string achievementID);
		void incrementAchievement(string achievementID, int score);
		void submitScore (string leaderboardID, int score);
		void onActivityResult (int requestCode, int resultCode);
		void showTest (string str);
	}
}
