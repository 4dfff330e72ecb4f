/*
 * Start-scene script that makes sure one persistent audio object exists and signs in. It submits
 * the saved high score when signed in, and it starts the SDK once per process using static state
 * that survives scene reloads. The first Update plays sound 0, and Escape asks the SDK to exit and
 * disconnects.
 */
using UnityEngine;
using System;
using SDK.Api;

public class CameraStart : MonoBehaviour {

	int count = 0;

	private GAControl gaControl;

	public static LBControl lbControl = null;

	// sdkControl handle listener
	static SDKControl sdkControl;

	private static int countPlay = 0;

	// Use this for initialization
	void Start () {

		// Instantiate names the copy "Audio(Clone)", and that object survives scene loads through
		// DontDestroyOnLoad, so this check prevents a second copy when the scene is loaded again.
		if (GameObject.Find("Audio(Clone)") == null) {
			Instantiate(Resources.Load("Audio"));
		} 
		
		lbControl = new LBControl ();
		lbControl.LBOnActivityResult += new EventHandler<LBListenerEventAgr>(HandleLBActivityResult);

		lbControl.signin ();

		// Checked right after signin, so the score is submitted only if sign-in already reports
		// true. GetInt returns 0 when no high score is stored.
		if (lbControl.isSignedIn()) {
			lbControl.submitScore ("YOUR_HIGH_SCORE_LEADERBOARD_ID", PlayerPrefs.GetInt("highScore"));
		}

		gaControl = new GAControl ();

		if (countPlay == 0) 
		{
			sdkControl = new SDKControl ();
			sdkControl.SDKFinishedListener += new EventHandler<EventArgs>(HandleSDKFinished);
			sdkControl.SDKFinishedExcuteListener += new EventHandler<EventArgs>(HandleSDKFinishedExcute);
			sdkControl.SDKErrorListener += new EventHandler<EventArgs>(HandleSDKError);
			sdkControl.startSDK();

			countPlay++;
		}

	}
	
	// Update is called once per frame
	void Update () {

		// count is per instance, so the sound plays once for each load of this scene.
		if (count == 0) {
			AudioController.Play(0);
			count++;
		}

		if (Input.GetKeyUp(KeyCode.Escape)) 
		{
			sdkControl.exitApp();
			lbControl.disConnect();
		}

	}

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
		lbControl.onActivityResult (args.requestCode, args.requestResult);
	}
}
