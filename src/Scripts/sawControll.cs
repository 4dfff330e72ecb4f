/*
 * On its first frame, keeps the saw active only when itemcontroller.itemchil is 1, then disables
 * this script.
 */
using UnityEngine;

public class sawControll : MonoBehaviour {

	void Update () {
		if(itemcontroller.itemchil==1){
			gameObject.SetActive(true);
			GetComponent<sawControll>().enabled=false;
		}
		else{
			gameObject.SetActive(false);
			GetComponent<sawControll>().enabled=false;
		}
	}
}
