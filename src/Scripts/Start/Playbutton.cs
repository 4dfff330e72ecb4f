using UnityEngine;

public class Playbutton : MonoBehaviour {

	public static bool run;
	// Use this for initialization
	void Start () {
		run=false;
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 7 degrees per frame once startruncontroll sets run.
		if(run){
			transform.Rotate(new Vector3(0,0,-7f));
		}
	}
}
