/*
 * Moves the object toward targetpositon at speed units per second. On arrival it enables its
 * BoxCollider2D and disables itself, so the collider is live only once the object is in place.
 */
using UnityEngine;

public class movetoControll : MonoBehaviour {

	public Vector2 targetpositon;
	public float speed;
	void Start () {
		
	}
	void Update () {
		// MoveTowards never overshoots, so both coordinates reach the target and the else branch
		// eventually runs.
		if (!Mathf.Approximately (transform.position.x, targetpositon.x)|| !Mathf.Approximately (transform.position.y, targetpositon.y)) {		
			transform.position = Vector3.MoveTowards(transform.position,targetpositon, Time.deltaTime * speed);} else {
			GetComponent<BoxCollider2D>().enabled=true;
			GetComponent<movetoControll>().enabled=false;
		}
	}
}
