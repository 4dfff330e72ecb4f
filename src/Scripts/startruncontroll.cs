/*
 * Drives the start-menu runner: it walks right until it is 3 units left of the select-tagged
 * object, then jumps once with gravity on. Touching that object parents the runner to it, gives it
 * half gravity, spins the play button, and loads Play after 1.5 seconds.
 */
using UnityEngine;

public class startruncontroll : MonoBehaviour {
	private Animator ani;
	private GameObject select;
	private int count;
	// Use this for initialization
	void Start () {
		ani=GetComponent<Animator>();
		select=GameObject.FindGameObjectWithTag("select");
		count=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x<(select.transform.position.x -3f))
		transform.Translate(Vector3.right*Time.deltaTime*3f);
		else{
			// count keeps the jump force and gravity change to a single frame.
			if(count==0){
				ani.SetBool("isrun",false);
			rigidbody2D.gravityScale=1f;
			rigidbody2D.AddForce(new Vector2(150f,350f));
			count++;
			}
			}
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag=="select"){
			// Kinematic stops the runner's own physics so it simply rides along with its new
			// parent.
			rigidbody2D.isKinematic=true;
			transform.parent=col.gameObject.transform;
			Invoke("playgame",1.5f);
			col.gameObject.rigidbody2D.gravityScale=0.5f;
			Playbutton.run=true;
		}
	}
	void playgame(){
		Application.LoadLevel("Play");
	}
}
