/*
 * Handles clicks on game-over buttons, picking the action from the clicked GameObject's own name:
 * reload Play, return to start, open the store page, or show the leaderboard; every branch plays
 * sound 5.
 */
using UnityEngine;

public class GameoverController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUp(){

		if(this.name=="RePlay"){

			Application.LoadLevel ("Play");
			AudioController.Play(5);
		}
		if(this.name=="back"){
			Application.LoadLevel ("start");
			AudioController.Play(5);
		}
		if(this.name=="Rate"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.runner.troll");
			AudioController.Play(5);
		}
		if(this.name=="leader"){
			// A signed-in player has the stored highScore submitted before the board opens;
			// otherwise this click only starts sign-in, so the board needs a second click.
			if (CameraStart.lbControl.isSignedIn ()) {
				CameraStart.lbControl.submitScore ("LEADERBOARD_ID", PlayerPrefs.GetInt ("highScore"));
				CameraStart.lbControl.showLeaderboard ("LEADERBOARD_ID");
			} else {
				CameraStart.lbControl.signin ();
			}
			AudioController.Play(5);

		}
	}
}
