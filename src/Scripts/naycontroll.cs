/*
 * Spins the object 8 degrees each physics step and bounces it upward whenever it enters a Ground
 * trigger.
 */
using UnityEngine;

public class naycontroll : MonoBehaviour {

	void FixedUpdate() {
		transform.Rotate(new Vector3(0,0,8f));
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag=="Ground"){
			// Zeroing velocity gives every bounce the same height.
			rigidbody2D.velocity=Vector3.zero;
			rigidbody2D.AddForce(new Vector2(0,350f));
		}
	}
}
