using UnityEngine;

public class textover : MonoBehaviour {
	public GUIText scoretext;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the static score, which keeps its value until the next PlayerController starts.
		scoretext.text="Score: "+PlayerController.score;
	}
}
