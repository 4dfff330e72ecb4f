using System;
using System.IO;
using SDK.Api;
using UnityEngine;
using Xunit;

/// The SDK wrapper's jobs off Android (Dummy clients) and on Android (the bridge and the Java stand-ins).
public class SdkTests
{
	/// <summary>
	/// Resets the engine between tests and sets the platform that later-constructed controls will
	/// read.
	/// </summary>
	static StringWriter Capture(RuntimePlatform platform) {
		var printed = new StringWriter();
		Console.SetOut(printed);
		Engine.Reset();
		Application.platform = platform;
		return printed;
	}

	[Fact]
	public void OffAndroidEveryCallLogsAndAdsFail() {
		var printed = Capture(RuntimePlatform.LinuxPlayer);
		var sdk = new SDKControl();
		var ad = new InterstitialAdControl();
		var lb = new LBControl();
		string error = null;
		ad.AdFailed += (sender, args) => error = args.param + ": " + args.error;
		sdk.startSDK();
		sdk.showTest("hello");
		new GAControl().trackScreenView("menu");
		lb.submitScore("board", 5);
		Assert.False(lb.isSignedIn());
		ad.showAd("game_over");
		Assert.Equal("game_over: not Android platform", error);
		// Off Android an ad reports failure through AdFailed with "not Android platform", yet
		// loadAndShow still returns true.
		Assert.True(ad.loadAndShow("play_game"));
		Assert.Equal("play_game: not Android platform", error);
		sdk.exitApp();
		Assert.True(Application.quit);
		// An exact transcript: the GAControl creates a second DummyClient, and isSignedIn prints a
		// line of its own.
		Assert.Equal("Created DummyClient\nCreated DummyAdClient\nCreated DummyLBClient\nDummy start SDK\nDummy hello\nCreated DummyClient\n"
			+ "GA track screen view = menu\nDummy LB submitScore: id=board & score=5\nDummy LB isSignedIn\n"
			+ "Dummy show ad with activity, param = game_over\nDummy load and show with activity, param = play_game\nDummy exit App\napplication quits\n",
			printed.ToString());
	}

	[Fact]
	public void OnAndroidTheBridgeReachesTheJavaSide() {
		var printed = Capture(RuntimePlatform.Android);
		var sdk = new SDKControl();
		string heard = "";
		sdk.SDKFinishedListener += (sender, args) => heard += "finished ";
		sdk.SDKFinishedExcuteListener += (sender, args) => heard += "executed";
		sdk.startSDK();
		Engine.Frame();
		Assert.Equal("finished executed", heard);

		var ad = new InterstitialAdControl();
		// Registers the ad proxy with StartClass; without it, showAd's open, dismiss and fail
		// callbacks reach no listener.
		ad.setAdListener();
		ad.AdOpened += (sender, args) => heard = "opened " + args.param;
		ad.AdDismissed += (sender, args) => heard += ", dismissed";
		ad.AdFailed += (sender, args) => heard = "failed: " + args.error;
		ad.loadAd("game_over");
		ad.showAd("game_over");
		Assert.Equal("opened game_over, dismissed", heard);
		ad.showAd("game_over");
		Assert.Equal("failed: ad not loaded", heard);

		var lb = new LBControl();
		lb.LBOnActivityResult += (sender, args) => lb.onActivityResult(args.requestCode, args.requestResult);
		lb.signin();
		Assert.True(lb.isSignedIn());
		lb.submitScore("board", 7);
		lb.submitScore("board", 3);
		// The board keeps the larger of 7 and 3, so it shows 7.
		lb.showLeaderboard("board");
		Assert.Contains("LB leaderboard board: 7", printed.ToString());

		// packageName is static, so this value stays set for every activity afterwards.
		com.unity3d.player.Activity.packageName = "com.runner.troll";
		var ga = new GAControl();
		ga.trackEvent("Main", "Follow", "Play", ga.getPackageName());
		Assert.Contains("GA event: Main / Follow / Play / com.runner.troll", printed.ToString());
		sdk.exitApp();
		Assert.Contains("end notice", printed.ToString());
		Assert.True(Application.quit);
	}

	[Fact]
	public void DemoSceneButtonsReachTheClient() {
		var output = GameTests.Run("call Demo OnClickBtnIncrementRun200\ncall Demo OnClickBtnSubmitScoreEasy\ncall Demo OnClickBtnSubmitScoreEasy\n"
			+ "call Demo OnClickBtnUnlockRun500\ncall Demo OnClickBtnShowAchievements\ncall Demo OnClickBtnPlay", "demo", "android");
		Assert.Contains("LB YOUR_RUN_200_ACHIEVEMENT_ID +1", output);
		Assert.Contains("LB score 100 to YOUR_EASY_LEADERBOARD_ID", output);
		Assert.Contains("LB achievements: YOUR_RUN_500_ACHIEVEMENT_ID", output);
		Assert.Contains("GA event: Main Screen / Screen Follow / Main to Detail / com.runner.troll", output);
		Assert.Equal("game", Application.loadedLevelName);
		GameTests.Run("key Escape", "demo");
		Assert.True(Application.quit);
	}

	[Fact]
	public void GameSceneShowsAdsAndLeaves() {
		var output = GameTests.Run("call Demo OnClickBtnPlay\ntap 640 420", "demo", "android");
		Assert.Contains("ad shown: play_game", output);
		Assert.Contains("GA screen view: Game Play Screen", output);
		Assert.Contains("ad shown: game_over", output);
		Assert.Equal("game_over", Application.loadedLevelName);
		// Without "android", the same play goes through Dummy clients and their fixed log lines.
		output = GameTests.Run("call Demo OnClickBtnPlay\nkey Escape", "demo");
		Assert.Contains("Dummy show ad with activity, param = back_to_menu", output);
		Assert.Contains("GA track event: screenName = Detail Screen", output);
		Assert.Equal("demo", Application.loadedLevelName);
	}

	[Fact]
	public void RunnerUsesTheSdkOnAndroid() {
		var output = GameTests.Run("click Play\nwait 4.5\ntap\nwait 0.6\ntap\nwait 2.8\ntap\nwait 4.3\nclick leader", "android");
		Assert.Contains("LB signed in", output);
		Assert.Contains("LB score 0 to YOUR_HIGH_SCORE_LEADERBOARD_ID", output);
		// the death submits the new best 3, not the stored 0: the game-over screen stores it later
		Assert.DoesNotContain("LB score 0 to LEADERBOARD_ID", output);
		Assert.Contains("ad shown: game_over", output);
		Assert.False(GameObject.Find("Main Camera").GetComponent<BoxCollider>().enabled);
		// The leader button shows the board that by now holds the best score of 3.
		Assert.Contains("LB leaderboard LEADERBOARD_ID: 3", output);
	}
}
