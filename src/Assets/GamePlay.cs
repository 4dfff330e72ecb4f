/*
 * Game-scene script that registers for interstitial ad events, shows one ad at start and preloads
 * two more. When a tagged ad fails or is dismissed, it sends the player to another scene. The
 * param string ties each show call to its outcome: "back_to_menu" leads to the demo scene and
 * "game_over" to the game_over scene.
 */
using UnityEngine;
using System;
using SDK.Api;

public class GamePlay : MonoBehaviour {

	private InterstitialAdControl interAdControl;

	private GAControl gaControl;

	/// <summary>
	/// Keeps Escape from showing the back-to-menu ad more than once per scene load.
	/// </summary>
	private bool isShowBackToMenu = false;

	private void OnGUI()
	{
		Rect rect =  new Rect( 0.1f*Screen.width, 0.40f*Screen.height, 0.8f*Screen.width, 0.1f*Screen.height );
		// Each click requests the game_over ad, and the scene change waits for that ad's dismiss
		// or fail callback.
		if (GUI.Button(rect, "Game Over")) {
			interAdControl.showAd("game_over");
		}
	}

	// Use this for initialization
	void Start () 
	{
		interAdControl = new InterstitialAdControl ();
		
		// Registers the Java callback proxy; without this call, Android ad events never reach the
		// handlers below.
		interAdControl.setAdListener ();
		
		interAdControl.AdOpened += new EventHandler<AdListenerEventAgr>(HandleAdOpened);
		
		interAdControl.AdFailed += new EventHandler<AdListenerEventAgr>(HandleAdFailed);
		
		interAdControl.AdDismissed += new EventHandler<AdListenerEventAgr>(HandleAdDismissed);
		
		// Handlers are attached before any load, so a failure raised synchronously, as
		// DummyAdClient does, is still handled. "play_game" matches neither branch, so its outcome
		// leaves the player in this scene.
		interAdControl.loadAndShow ("play_game");
		interAdControl.loadAd ("game_over");
		interAdControl.loadAd ("back_to_menu");
		
		gaControl = new GAControl ();
		gaControl.trackScreenView( "Game Play Screen" ); 
	}
	
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape) && !isShowBackToMenu) {
			interAdControl.showAd("back_to_menu");
			isShowBackToMenu = true;
			gaControl.trackEvent( "Detail Screen", "Screen Follow", "Detail to Main", gaControl.getPackageName() );
		}

	}
	
	public void HandleAdOpened(object sender, AdListenerEventAgr args) {
		interAdControl.showTest ("HandleAdOpened event received.");
	}
	
	public void HandleAdFailed(object sender, AdListenerEventAgr args) {
		// Failure and dismissal route the same way, so the player moves on whether or not the ad
		// appeared.
		if (args.param == "back_to_menu") {
			Application.LoadLevel ("demo");
		} else if (args.param == "game_over") {
			Application.LoadLevel ("game_over");
		}
		interAdControl.showTest ("HandleAdFailed event received.");
	}
	
	public void HandleAdDismissed(object sender, AdListenerEventAgr args) {
		if (args.param == "back_to_menu") {
			Application.LoadLevel ("demo");
		} else if (args.param == "game_over") {
			Application.LoadLevel ("game_over");
		}
		interAdControl.showTest ("HandleAdDismissed event received.");
	}
}
