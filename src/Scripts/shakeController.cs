/*
 * Jitters the object randomly around its start position, up to shakeX and SkakeY per axis, for 20
 * frames, then stops.
 */
using UnityEngine;

public class shakeController : MonoBehaviour {

	int frames;
	public float shakeX;
	public float SkakeY;
	Vector2 startPosition;
	// Use this for initialization
	void Start () {
		startPosition = transform.position;
		frames = 0;
	}
	
	// Update is called once per frame
	void Update () {
		frames++;
		if (frames > 20) {
			GetComponent<shakeController>().enabled = false;
			// After stopping, the object is placed at the origin with z -10, wherever it started.
			this.transform.position = new Vector3(0,0,-10);
			return;
		}
		float x = startPosition.x + Random.Range(-shakeX, shakeX);
		float y = startPosition.y + Random.Range(-SkakeY, SkakeY);
		if(this.name == "Main Camera"){
			this.transform.position = new Vector3(x,y,-10);
		}
		else{
			this.transform.position = new Vector2(x,y);
		}
	}
}
