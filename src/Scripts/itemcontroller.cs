/*
 * Moves an obstacle section left while the player is running and alive. Once it passes x 1 during
 * a run it spawns exactly one next section: a random item1 to item3 prefab, 8.6 units ahead at a
 * random height. It destroys itself below x -11.
 */
using UnityEngine;

public class itemcontroller : MonoBehaviour {
	private bool OnCreat;
	/// <summary>
	/// The int Random.Range(1,3) gives 1 or 2; sawControll shows the saw on 1 and buacontroller
	/// shows the other hazard on 2. Being static, each new section overwrites it.
	/// </summary>
	public static int itemchil;
	public float speed=1f;
	// Use this for initialization
	void Start () {
		OnCreat=false;
		itemchil=Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x<-11f){
			Destroy(gameObject);
		}
	}
	void FixedUpdate(){
		if(!PlayerController.die && PlayerController.run){
		transform.Translate(Vector3.left*Time.deltaTime*speed);
		}
		if(transform.position.x<1f && !OnCreat && PlayerController.run){
			// The int range excludes 4, so i is 1, 2 or 3.
			int i=Random.Range(1,4);
			Instantiate(Resources.Load("item"+i),new Vector2(transform.position.x+8.6f,Random.Range(-2f,-1.2f)), Quaternion.identity);
			OnCreat=true;
		}
	}
}
