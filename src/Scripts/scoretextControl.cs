using UnityEngine;

public class scoretextControl : MonoBehaviour {
	public GUIText scoretext;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The score text is cleared once the player dies.
		if(!PlayerController.die){
		scoretext.text="Score: "+PlayerController.score;
			}
		else{
			scoretext.text="";
		}
	}
}
