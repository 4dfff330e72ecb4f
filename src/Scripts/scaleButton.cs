using UnityEngine;
using UnityEngine.UI;
public class scaleButton : MonoBehaviour {
	bool tang;
	bool giam;
	Vector2 sc;
	void Start () {
		sc = this.transform.localScale;
		tang = true; 
		giam = false;
		// Picks a random start scale within 0.05 of the original x, e.g. 1 gives 0.95 to 1.05,
		// used for both axes.
		float o = Random.Range (sc.x - 0.05f, sc.x + 0.05f);
		this.transform.localScale =new Vector3(o,o,1);
	}

	void Update () {
		// Direction flips only past the band edges, so the scale pulses by 0.001 per frame.
		if(transform.localScale.x < sc.x - 0.05f){
			tang = true;
			giam = false;
		}
		if(transform.localScale.x > sc.x + 0.05f){
			tang = false;
			giam = true;
		}

		if(tang){
			transform.localScale = new Vector3(transform.localScale.x + 0.001f, transform.localScale.y + 0.001f, 1);
		}

		if(giam){
			transform.localScale = new Vector3(transform.localScale.x - 0.001f, transform.localScale.y - 0.001f, 1);
		}
	}
}
