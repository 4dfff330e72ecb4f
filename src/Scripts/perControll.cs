using UnityEngine;

public class perControll : MonoBehaviour {
	public float speed;

	// Use this for initialization
	void Start () {
		// Short-lived effect that moves left at speed and is destroyed after 0.8 seconds.
		Destroy(gameObject,0.8f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.left*Time.deltaTime*speed);
	}
}
