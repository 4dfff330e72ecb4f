using UnityEngine;

public class bestText : MonoBehaviour {
	public GUIText text;
	// Use this for initialization
	void Start () {
		// Updates the saved best when none exists or this run's score is higher.
		if(PlayerPrefs.GetInt("highScore")==0)
		{
			PlayerPrefs.SetInt("highScore",PlayerController.score);
		}
		if(PlayerPrefs.GetInt("highScore")<PlayerController.score){
			PlayerPrefs.SetInt("highScore",PlayerController.score);
		}
		text.text="Best: "+PlayerPrefs.GetInt("highScore");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
