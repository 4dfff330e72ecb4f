/*
 * Scrolls a cloud left each physics step. Once past x 0 it spawns one copy 11 units to the right,
 * and it destroys itself below x -9, making an endless chain.
 */
using UnityEngine;

public class clound : MonoBehaviour {
	/// <summary>
	/// Ensures each cloud spawns only one successor.
	/// </summary>
	private bool OnCreat;
	public float speed=1f;
	// Use this for initialization
	void Start () {
	OnCreat=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate(){
		transform.Translate(Vector3.left*Time.deltaTime*speed);
		if(transform.position.x<0 && !OnCreat){
			Instantiate(Resources.Load("clound"),new Vector2(transform.position.x+11f,transform.position.y), Quaternion.identity);
			OnCreat=true;
		}
		if(transform.position.x< -9f){
			Destroy(gameObject);
		}

	}
}
