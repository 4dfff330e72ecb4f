// Stand-ins for the Java classes behind Unity's Android bridge, which can't be had here: Unity's player
// activity and the maker's com.master.sdknew SDK (ads, sign-in, leaderboards, analytics). Only the members
// that src/Android calls; each prints a line for what it does. Listeners are called back through Invoke.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.unity3d.player;

namespace com.unity3d.player
{
	/// <summary>
	/// Every Activity returns the one static packageName that the host sets, whereas Android's
	/// getPackageName gives the running application's own package.
	/// </summary>
	public class Activity
	{
		/// Set by the host: the game's package.
		public static string packageName = "";
		public string getPackageName() => packageName;
	}

	public static class UnityPlayer
	{
		/// <summary>
		/// A plain Activity created when the class is first used, whereas in Unity's player this
		/// field holds the game's running activity.
		/// </summary>
		public static Activity currentActivity = new Activity();
	}
}

namespace com.master.sdknew
{
	public static class SDKNew
	{
		/// The SDK starts on its own thread: the listener hears of it in the next frame.
		public static void start(Activity activity, AndroidJavaProxy listener) {
			Console.WriteLine("SDKNew started");
			Engine.later.Add(() => {
				listener.Invoke("OnFinishedListener", new object[0]);
				listener.Invoke("OnFinishedExcuteListener", new object[0]);
			});
		}

		public static void showTest(Activity activity, string text) => Console.WriteLine("toast: " + text);
	}

	public static class StartClass
	{
		internal static AndroidJavaProxy listener;
		public static void setUnityAdsListener(AndroidJavaProxy adsListener) => listener = adsListener;
		public static bool loadAndShowIntersAd(string param) => loadAndShowIntersAd(param, UnityPlayer.currentActivity);

		public static bool loadAndShowIntersAd(string param, Activity activity) {
			ads.SmartAdsControl.loadIntersAds(param);
			ads.SmartAdsControl.showIntersAds(param, activity);
			return true;
		}
	}
}

namespace com.master.sdknew.ads
{
	public static class SmartAdsControl
	{
		static HashSet<string> loaded = new HashSet<string>();

		public static void loadIntersAds(string param) { loaded.Add(param); Console.WriteLine("ad loaded: " + param); }
		public static void loadIntersAds(string param, Activity activity) => loadIntersAds(param);

		public static void showIntersAds(string param, Activity activity) {
			var listener = StartClass.listener;
			if (!loaded.Remove(param)) {
				listener?.Invoke("OnFailedListener", new object[] { "interstitial", param, "ad not loaded" });
				return;
			}
			Console.WriteLine("ad shown: " + param);
			listener?.Invoke("OnOpendListener", new object[] { "interstitial", param });
			listener?.Invoke("OnDismissListener", new object[] { "interstitial", param });
		}
	}
}

namespace com.master.sdknew.helper
{
	public static class Notif
	{
		public static void showEndNotif(Activity activity) {
			Console.WriteLine("end notice: thanks for playing");
			Application.Quit();
		}
	}

	public static class GATracker
	{
		public static void trackAppView(Activity activity) => Console.WriteLine("GA app view");
		public static void trackScreenView(Activity activity, string screenName) => Console.WriteLine("GA screen view: " + screenName);
		public static void trackEvent(Activity activity, string screenName, string category, string action, string label) =>
			Console.WriteLine("GA event: " + string.Join(" / ", screenName, category, action, label));
	}
}

namespace com.master.sdknew.unity
{
	public static class UnityMyActivity
	{
		internal static AndroidJavaProxy listener;
		public static void setUnityLBListener(AndroidJavaProxy lbListener) => listener = lbListener;
	}

	/// The player's sign-in, boards and achievements, kept for the run as the device keeps them.
	public class LBControl
	{
		const int RC_SIGN_IN = 9001, RESULT_OK = -1;
		static bool signedIn;
		static Dictionary<string, int> scores = new Dictionary<string, int>(), steps = new Dictionary<string, int>();
		static HashSet<string> unlocked = new HashSet<string>();

		public LBControl(Activity activity) { }
		public void init(Activity activity) => Console.WriteLine("LB init");
		public void connect() => Console.WriteLine("LB connect");
		public void disConnect() => Console.WriteLine("LB disconnect");
		public void signout() { signedIn = false; Console.WriteLine("LB signed out"); }
		public bool isSignedIn() => signedIn;

		public void signin() {
			Console.WriteLine("LB sign-in screen");
			UnityMyActivity.listener?.Invoke("OnActivityResult", new object[] { RC_SIGN_IN, RESULT_OK });
		}

		public void onActivityResult(int requestCode, int resultCode) {
			if (requestCode != RC_SIGN_IN || resultCode != RESULT_OK) return;
			signedIn = true;
			Console.WriteLine("LB signed in");
		}

		public void submitScore(string leaderboardID, int score) {
			scores[leaderboardID] = Math.Max(score, scores.GetValueOrDefault(leaderboardID));
			Console.WriteLine("LB score " + score + " to " + leaderboardID);
		}

		public void showLeaderboard(Activity activity, string leaderboardID) =>
			Console.WriteLine("LB leaderboard " + leaderboardID + ": " + scores.GetValueOrDefault(leaderboardID));
		public void showAllLeaderboards(Activity activity) =>
			Console.WriteLine("LB leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));

		public void unlockAchievement(string achievementID) { unlocked.Add(achievementID); Console.WriteLine("LB unlocked " + achievementID); }

		public void incrementAchievement(string achievementID, int score) {
			steps[achievementID] = steps.GetValueOrDefault(achievementID) + score;
			Console.WriteLine("LB " + achievementID + " +" + score);
		}

		public void showAchievements(Activity activity) =>
			Console.WriteLine("LB achievements: " + string.Join(", ", unlocked.Concat(steps.Select(s => s.Key + " " + s.Value))));

		public static void showTest(Activity activity, string text) => SDKNew.showTest(activity, text);
	}
}
