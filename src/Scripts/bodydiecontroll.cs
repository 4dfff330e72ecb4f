using UnityEngine;

public class bodydiecontroll : MonoBehaviour {
	public Vector2 luc;
	// Use this for initialization
	void Start () {
		// Debris piece that is pushed once by luc, spins, and is destroyed after one second.
		Destroy(gameObject,1f);
		rigidbody2D.AddForce(luc);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,0,7f));
	}
}
