/*
 * Each test feeds the host's Program.Run a text script of commands such as click, wait, tap, key
 * and call, and captures everything it prints by pointing the console at a StringWriter. The test
 * then checks those printed lines against static game state such as PlayerController,
 * AudioController, Application, PlayerPrefs and Engine.objects. Some tests keep going after Run
 * returns, stepping Engine.Frame themselves and reading the same writer. Because the console and
 * all this state are shared across the process, parallel test runs are turned off for the
 * assembly. SdkTests calls Run too, passing host arguments.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// The runner's jobs, played through the host example's scenes as a player would.
public class GameTests
{
	/// <summary>
	/// The common opening of the runner scripts: start from the menu, wait for the Play scene, and
	/// tap once.
	/// </summary>
	const string ToPlay = "click Play\nwait 4.5\ntap\n";
	/// <summary>
	/// After the first tap, three seconds pass with no further tap, so the game-over tests expect
	/// the runner to be dead by then.
	/// </summary>
	const string ToDeath = ToPlay + "wait 3\n";
	/// <summary>
	/// Kept in a field so output printed by frames stepped after Run returns can still be read, as
	/// the death test does.
	/// </summary>
	static StringWriter printed;

	/// Runs the host on a script of commands; returns what it printed.
	internal static string Run(string script, params string[] args) {
		// Console.SetOut is process-wide, which is one reason the tests must not run in parallel.
		Console.SetOut(printed = new StringWriter());
		Program.Run(new StringReader(script), args);
		return printed.ToString();
	}

	/// <summary>
	/// Continues from whatever state Run left, with no script driving input.
	/// </summary>
	static void Frames(int count) {
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	static GameObject Find(string name) => GameObject.Find(name);

	[Fact]
	public void StartScreenSignsInPlaysMusicKeepsAudioAndEscapeQuits() {
		var output = Run("click Play\nwait 4.5\nkey Escape\nkey Escape");
		Assert.Equal(2, Regex.Matches(output, "Dummy LB signin").Count);
		Assert.True(Regex.Matches(output, "Dummy start SDK").Count <= 1);
		// Exactly one Audio clone must exist after moving from the start screen into Play, so the
		// audio object survives the scene change without being duplicated.
		Assert.Single(Engine.objects, g => g.name == "Audio(Clone)");
		Assert.Contains("sound plays music", output);
		Assert.Contains("Dummy LB disConnect", output);
		Assert.True(Application.quit);
	}

	[Fact]
	public void StartMenuRatesTogglesSoundAndRunsIntoPlay() {
		var output = Run("click Rate\nclick sound\nwait 0.1");
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.runner.troll", output);
		Assert.True(AudioController.mute);
		Assert.Contains("sound pauses music", output);
		// Mute carries over from the first Run into this one, so this single sound click toggles
		// it back off.
		output = Run("click sound\nclick Play\nwait 3.2");
		Assert.False(AudioController.mute);
		Assert.Contains("sound plays music", output);
		Assert.Same(Find("Play").transform, Find("run1(Clone)").transform.parent);
		Assert.Equal("start", Application.loadedLevelName);
		// The level is still "start" right after the wait, and these 90 extra frames finish the
		// move into Play.
		Frames(90);
		Assert.Equal("Play", Application.loadedLevelName);
	}

	[Fact]
	public void RunnerStartsOnTapJumpsAndScoresLandings() {
		// Tapping 0.6 s into the run makes a jump, and 1.3 s is long enough for it to land; each
		// landing scores.
		var output = Run(ToPlay + "wait 0.6\ntap\nwait 1.3");
		Assert.Null(Find("tab"));
		Assert.True(PlayerController.run);
		Assert.Equal(1, PlayerController.score);
		Assert.Contains("sound plays jump", output);
		Assert.Contains("sound plays land", output);
		// Two landed jumps must give 3, not 2, together with the combo sound and a per clone.
		output = Run(ToPlay + "wait 0.6\ntap\nwait 2.8\ntap\nwait 1.3");
		Assert.Equal(3, PlayerController.score);
		Assert.Contains("sound plays combo", output);
		Assert.NotNull(Find("per(Clone)"));
	}

	[Fact]
	public void RunnerJumpsAtMostTwiceInTheAir() {
		// With three taps 0.2 s apart, the third must not lift the vertical velocity above 5; the
		// next script, with only two taps, expects the second tap to do so.
		Run(ToPlay + "tap\nwait 0.2\ntap\nwait 0.2\ntap\nwait 0.05");
		Assert.True(Find("Player").rigidbody2D.velocity.y < 5);
		Run(ToPlay + "tap\nwait 0.2\ntap\nwait 0.05");
		Assert.True(Find("Player").rigidbody2D.velocity.y > 5);
	}

	[Fact]
	public void LevelMovesSpawnsAndDestroysItemsAndClouds() {
		Run(ToPlay + "wait 0.6\ntap\nwait 2.8\ntap\nwait 2.2");
		Assert.Null(Find("item"));
		Assert.Null(Find("per(Clone)"));
		Assert.NotNull(Find("clound(Clone)"));
		// Two spawned item objects should remain, each holding exactly one active child tagged saw
		// or bua.
		var items = Engine.objects.Where(g => g.name.StartsWith("item")).ToList();
		Assert.Equal(2, items.Count);
		foreach (var item in items)
			Assert.Single(new[] { "saw", "bua" }, tag => Engine.objects.Any(g => g.tag == tag && g.activeInHierarchy && g.transform.parent == item.transform));
		var saw = Find("saw").rigidbody2D;
		bool bounced = false;
		// Reads the saw's velocity before each frame step; a positive y at any point counts as a
		// bounce.
		for (int i = 0; i < 90; i++, Engine.Frame()) bounced |= saw.velocity.y > 0;
		Assert.True(bounced);
	}

	[Fact]
	public void DeathShakesSubmitsAndShowsGameOverOnceTheAdFails() {
		Run(ToPlay);
		// Steps up to 300 frames until the runner dies, so the test does not depend on exact death
		// timing; the two frames after that let the death reactions run.
		for (int i = 0; i < 300 && !PlayerController.die; i++) Engine.Frame();
		Frames(2);
		var camera = Find("Main Camera");
		Assert.True(camera.GetComponent<shakeController>().enabled);
		Assert.True(camera.GetComponent<BoxCollider>().enabled);
		Assert.Equal(2, Regex.Matches(printed.ToString(), "Dummy LB isSignedIn").Count);
		Assert.Contains("sound plays die", printed.ToString());
		// Sixty frames later the game-over screen exists, the game_over ad has been requested and
		// has failed off Android, and the camera collider is off again.
		Frames(60);
		Assert.NotNull(Find("Gameover(Clone)"));
		Assert.Contains("Dummy show ad with activity, param = game_over", printed.ToString());
		Assert.False(camera.GetComponent<BoxCollider>().enabled);
		var output = Run(ToPlay + "key Escape");
		Assert.Contains("param = back_to_menu", output);
		Assert.Equal("start", Application.loadedLevelName);
	}

	[Fact]
	public void SawSplitsTheRunnerIntoHeadAndBody() {
		// The final three seconds without a tap after the second landing are expected to run the
		// player into a saw.
		Run(ToPlay + "wait 0.6\ntap\nwait 2.8\ntap\nwait 3");
		Assert.False(Find("Player").GetComponent<SpriteRenderer>().enabled);
		Assert.NotNull(Find("head(Clone)"));
		Frames(60);
		Assert.Null(Find("body(Clone)"));
	}

	[Fact]
	public void TextsShowScoreAndBest() {
		Run(ToPlay + "wait 0.6\ntap\nwait 1.3");
		var score = Find("score").GetComponent<GUIText>();
		Assert.Equal("Score: 1", score.text);
		Assert.Equal(40, score.fontSize);
		// After 240 frames, the in-game score text is empty, the game-over texts show score and
		// best, and the best is stored under highScore.
		Frames(240);
		Assert.Equal("", score.text);
		Assert.Equal("Score: 1", Find("scoreover").GetComponent<GUIText>().text);
		Assert.Equal("Best: 1", Find("best").GetComponent<GUIText>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("highScore"));
	}

	[Fact]
	public void GameOverButtons() {
		var output = Run(ToDeath + "click Rate\nwait 0.6\nclick leader\nwait 0.6\nclick RePlay");
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.runner.troll", output);
		// Searches only after the echoed "click leader" line, so a sign-in printed earlier cannot
		// satisfy the check.
		Assert.Contains("Dummy LB signin", output.Substring(output.IndexOf("click leader")));
		// Four click sounds in all: the Play click from ToDeath plus the three game-over buttons,
		// hence the count minus one equals 3.
		Assert.Equal(3, Regex.Matches(output, "sound plays click").Count - 1);
		Assert.Equal("Play", Application.loadedLevelName);
		Run(ToDeath + "click back");
		Assert.Equal("start", Application.loadedLevelName);
	}
}
