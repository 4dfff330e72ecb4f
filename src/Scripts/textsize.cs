using UnityEngine;

public class textsize : MonoBehaviour {
	public GUIText text;
	public int textsize1;
	// Use this for initialization
	void Start () {
		// Integer scale: a screen 376 to 751 pixels tall gives textsize1, and 752 gives twice it.
		text.fontSize=textsize1*(Screen.height/376);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
