using UnityEngine;

public class animationsound : MonoBehaviour {
	private Animator ani;
	// Use this for initialization
	void Start () {
		ani=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame so toggling mute plays or pauses clip 0 at once.
		if(AudioController.mute==false){
			ani.SetBool("run",true);
			AudioController.Play(0);
		}
		else{
			ani.SetBool("run",false);
			AudioController.Pause(0);
		}
	}
}
