/*
 * Menu-scene script that signs in on every Start, starts the SDK once per process, and maps UI
 * buttons to analytics, leaderboard and achievement calls. The SDK control and the play counter
 * are static, so a reloaded scene reuses the first SDKControl and its event subscriptions rather
 * than starting the SDK again. Escape asks the SDK to exit and disconnects.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using SDK.Api;

public class DemoScript : MonoBehaviour {

	private GAControl gaControl;

	public LBControl lbControl;

	/// <summary>
	/// Static, so it survives scene reloads; it is 0 only before the first Start of any instance.
	/// </summary>
	private static int countPlay = 0;

	public Text incrementScore;
	public Text submitScore;
	
	// Use this for initialization
	void Start () {
		lbControl = new LBControl ();
		lbControl.LBOnActivityResult += new EventHandler<LBListenerEventAgr>(HandleLBActivityResult);
		
		// The handler is attached before signin is called, so any result the sign-in raises
		// already has a subscriber.
		lbControl.signin ();

		if (countPlay == 0) 
		{

			sdkControl = new SDKControl ();
			// These handlers are bound to the first instance only; later loads of the scene skip
			// this block and keep that subscription.
			sdkControl.SDKFinishedListener += new EventHandler<EventArgs>(HandleSDKFinished);
			sdkControl.SDKFinishedExcuteListener += new EventHandler<EventArgs>(HandleSDKFinishedExcute);
			sdkControl.SDKErrorListener += new EventHandler<EventArgs>(HandleSDKError);
			sdkControl.startSDK();
		
			countPlay++;
		}

		gaControl = new GAControl ();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			// Uses the static control from the first Start; on other platforms DummyClient quits
			// the application here.
			sdkControl.exitApp();
			lbControl.disConnect();
		}
		
	}
	
	//---------------------------------------------------------------
	// Actions click
	//---------------------------------------------------------------

	public void OnClickBtnPlay() {

		// The label is the package name, which is empty off Android because DummyGAClient returns
		// String.Empty.
		gaControl.trackEvent( "Main Screen", "Screen Follow", "Main to Detail", gaControl.getPackageName() );

		Application.LoadLevel("game");
	}
	
	public void OnClickBtnShowLeaderboards() {
		lbControl.showAllLeaderboards ();
	}
	
	public void OnClickBtnShowEasyLeaderboard() {
		lbControl.showLeaderboard ("YOUR_EASY_LEADERBOARD_ID");
	}
	
	public void OnClickBtnShowHardLeaderboard() {
		lbControl.showLeaderboard ("YOUR_HARD_LEADERBOARD_ID");
	}
	
	public void OnClickBtnShowAchievements() {
		lbControl.showAchievements ();
	}
	
	public void OnClickBtnUnlockRun500() {
		lbControl.unlockAchievement ("YOUR_RUN_500_ACHIEVEMENT_ID");
	}

	public void OnClickBtnIncrementRun200() {

		// int.Parse throws FormatException if the label is not an integer. For example, "3"
		// becomes 4, the label shows 4, and 4 is sent.
		int score = int.Parse (incrementScore.text);
		score++;
		incrementScore.text = "" + score;
		lbControl.incrementAchievement ("YOUR_RUN_200_ACHIEVEMENT_ID", score);

	}

	public void OnClickBtnSubmitScoreEasy() {

		// Adds 50 per click: "100" becomes 150, the label shows 150, and 150 is submitted.
		int score = int.Parse (submitScore.text);
		score += 50;
		submitScore.text = "" + score;
		lbControl.submitScore ("YOUR_EASY_LEADERBOARD_ID", score);
	}
	
	//---------------------------------------------------------------
	// Handle event listener
	//---------------------------------------------------------------
	
	// sdkControl handle listener
	static SDKControl sdkControl = null;
	
	public void HandleSDKFinished(object sender, EventArgs args) {
		sdkControl.showTest ("HandleSDKFinished event received.");
		gaControl.trackAppView();
	}
	
	public void HandleSDKFinishedExcute(object sender, EventArgs args) {
		sdkControl.showTest ("HandleSDKFinishedExcute event received.");
	}
	
	public void HandleSDKError(object sender, EventArgs args) {
		sdkControl.showTest ("HandleSDKError event received.");
	}
	
	public void HandleLBActivityResult(object sender, LBListenerEventAgr args) {
		// Sends the codes from Java back through LBControl to the Java control object, closing the
		// round trip.
		lbControl.onActivityResult (args.requestCode, args.requestResult);
	}
	
}
