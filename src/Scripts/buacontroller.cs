using UnityEngine;

public class buacontroller : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.localEulerAngles=new Vector3(0,0,Random.Range(-45,-35));
	}
	
	// Update is called once per frame
	void Update () {
		// Shown only when itemchil is 2; runs once and then disables itself.
		if(itemcontroller.itemchil==2){
			gameObject.SetActive(true);
			GetComponent<buacontroller>().enabled=false;
		}
		else{
			gameObject.SetActive(false);
			GetComponent<buacontroller>().enabled=false;
		}
	}
}
