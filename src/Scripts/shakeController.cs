using UnityEngine;

public class shakeController : MonoBehaviour {

	int timee;
	public float shakeX;
	public float SkakeY;
	Vector2 tranformss;
	// Use this for initialization
	void Start () {
		tranformss = transform.position;
		timee = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timee++;
		if (timee > 20) {
			GetComponent<shakeController>().enabled = false;
			this.transform.position = new Vector3(0,0,-10);
			return;
		}
		float x = tranformss.x + Random.Range(-shakeX, shakeX);
		float y = tranformss.y + Random.Range(-SkakeY, SkakeY);
		if(this.name == "Main Camera"){
			this.transform.position = new Vector3(x,y,-10);
		}
		else{
			this.transform.position = new Vector2(x,y);
		}
	}
}
