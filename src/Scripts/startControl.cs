/*
 * Handles start-menu clicks by the object's name. Play spawns the run1 prefab once, Rate opens the
 * store page, and sound toggles the shared mute flag; each click plays sound 5.
 */
using UnityEngine;

public class startControl : MonoBehaviour {
	/// <summary>
	/// Stops repeated Play clicks from spawning a second runner.
	/// </summary>
	private bool click;
	// Use this for initialization
	void Start () {
		click=false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseUp(){
		if(name=="Play" && !click){
			Instantiate(Resources.Load("run1"));
			click=true;
			AudioController.Play(5);
		}
		if(name=="Rate"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.runner.troll");
			AudioController.Play(5);
		}
		if(name=="sound"){
			if(AudioController.mute){
				AudioController.mute=false;
			}
			else{
				AudioController.mute=true;
			}
			AudioController.Play(5);
		}
	}
}
