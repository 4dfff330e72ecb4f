/*
 * Runs the player in a runner level: the first tap starts the run, later taps jump, and landing on
 * Ground scores. Landing adds 1 point, or 2 while inside a "per" trigger. Falling below y -3.5,
 * touching Ground while neither foot ray hits, or entering a "bua" or "saw" trigger sets the
 * static die flag, which other scripts read. On the first frame of death the score is submitted,
 * death effects play and Gameover is invoked one second later. The interstitial's events then load
 * the start scene or disable the camera's BoxCollider.
 */
using UnityEngine;
using SDK.Api;

public class PlayerController : MonoBehaviour {
	public float highjump=1f;
	public GameObject Cam;
	/// <summary>
	/// Static so obstacle and score-text scripts can read it; Start resets it for each scene load.
	/// </summary>
	public static bool die;
	/// <summary>
	/// Static so the score and best-score texts can read it after the run ends.
	/// </summary>
	public static int score;
	/// <summary>
	/// 1 gives the knock-back death; a saw sets 2, which hides the sprite and spawns head and body
	/// pieces instead.
	/// </summary>
	private int countdie;
	/// <summary>
	/// False until the first tap; scrolling, death and ground checks wait on it.
	/// </summary>
	public static bool run;
	/// <summary>
	/// Jumps since the last landing; death sets it to 3 so no further jump passes the count&lt;=1
	/// check.
	/// </summary>
	private int count;
	/// <summary>
	/// Frames since death; the one-shot death handling runs only while it is 0.
	/// </summary>
	private int counttime;
	private Animator ani;
	/// <summary>
	/// True when neither downward foot ray hits anything, so a Ground contact in that state counts
	/// as a crash rather than a landing.
	/// </summary>
	private bool vacham;
	/// <summary>
	/// Set while overlapping a "per" trigger; doubles the points of the next landing.
	/// </summary>
	private bool combo;
	private InterstitialAdControl interAdControl;
	/// <summary>
	/// Shared by the Escape ad and the game-over ad, so at most one interstitial is shown per scene
	/// load.
	/// </summary>
	private bool isShowBackToMenu;
	// Use this for initialization
	void Start () {
		countdie=1;
		run=false;
		combo=false;
		count=0;
		score=0;
		ani=GetComponent<Animator>();
		ani.SetBool("isrun",true);
		die=false;
		vacham=false;
		counttime=0;
		AudioController.Play(0);

		// Handlers are attached before either placement loads, so events for "game_over" and
		// "back_to_menu" both reach this object.
		interAdControl = new InterstitialAdControl();
		interAdControl.setAdListener();
		interAdControl.AdOpened += HandleAdOpened;
		interAdControl.AdFailed += HandleAdFailed;
		interAdControl.AdDismissed += HandleAdDismissed;
		interAdControl.loadAd("game_over");
		interAdControl.loadAd("back_to_menu");
	}
	
	// Update is called once per frame
	void Update () {
		// Escape shows the back-to-menu ad only once; the scene change to start happens in the
		// ad's dismissed or failed handler.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (!isShowBackToMenu)
			{
				interAdControl.showAd("back_to_menu");
				isShowBackToMenu = true;
			}


		}
		// count<=1 allows two jumps (count 0 and 1) before a landing resets it. The first tap only
		// starts the run, because run is tested before it is set.
		if(Input.GetMouseButtonDown(0)&&count<=1){
			if(run==true){
				AudioController.Play(1);
			ani.SetBool("isjump",true);
			ani.SetBool("isrun",false);
			// Zeroing velocity first gives every jump the same height whatever the current fall
			// speed.
			rigidbody2D.velocity=Vector3.zero;
			rigidbody2D.AddForce(new Vector2(0,highjump));
			count++;
			}
			if(!run){
				run=true;
				Destroy(GameObject.Find("tab"));
			}
		}
		// Before the first tap no death or ground checks run.
		if(!run)return;
		// Separate from the key-up check above: pressing Escape while running reloads the Play
		// scene.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Play");
		}
		// Falling below y -3.5 is death; making the body kinematic stops it falling further.
		if(transform.position.y<-3.5f){
			die=true;
			rigidbody2D.isKinematic=true;
		}
		if(die){
			// The score submit, effects and the Gameover invoke run only on the first die frame;
			// later frames just count up and return before the ground rays.
			if(counttime==0){
				if(CameraStart.lbControl.isSignedIn()){
					// Submits the larger of this run's score and the stored best.
					CameraStart.lbControl.submitScore("LEADERBOARD_ID",Mathf.Max(score,PlayerPrefs.GetInt("highScore")));
				}
			//shake mh
			GetComponent<CircleCollider2D>().isTrigger=true;
			ani.SetBool("isrun",false);
			ani.SetBool("isjump",false);
			ani.SetBool("isdie",true);
			GameObject.Find("Main Camera").GetComponent<shakeController>().enabled=true;
				// A normal death knocks the body back and up; a saw death hides the sprite and
				// spawns separate head and body prefabs.
				if(countdie==1){
					rigidbody2D.velocity=Vector3.zero;
					rigidbody2D.AddForce(new Vector2(-100,250f));
				}
				if(countdie==2){
					GetComponent<SpriteRenderer>().enabled=false;
				Instantiate(Resources.Load("head"),transform.position, Quaternion.identity);
				Instantiate(Resources.Load("body"),transform.position, Quaternion.identity);
				}
			count=3;
			AudioController.Play(2);
			// The camera collider enabled here is disabled again when the game-over ad closes or
			// fails.
			Cam.GetComponent<BoxCollider>().enabled=true;
			Invoke("Gameover",1f);
			}
			counttime++;
			return;
		}
		 // Two rays start 0.2 either side of centre and 0.6 below it, each cast 1 unit down;
		 // vacham is true only when both miss.
		 RaycastHit2D hit;
		 Vector2 start=new Vector2(transform.position.x+0.2f,transform.position.y-0.6f);
		 hit = Physics2D.Raycast(start, Vector3.down, 1f);
		
		Vector2 start2=new Vector2(transform.position.x-0.2f,transform.position.y-0.6f);
		RaycastHit2D hit2=Physics2D.Raycast(start2, Vector3.down, 1f);

		if(hit.collider==null && hit2.collider==null){
			vacham=true;
		}
		if(hit.collider!=null || hit2.collider!=null){
			vacham=false;
		}

	}
	void OnCollisionEnter2D(Collision2D col){

		// Uses vacham from the last Update: with a foot ray hitting, this is a landing that resets
		// jumps and scores 1, or 2 plus a "per" effect in combo; with neither hitting, it is a
		// crash that sets die.
		if(col.gameObject.tag=="Ground"){
			if(!vacham){
				count=0;
				ani.SetBool("isjump",false);
				ani.SetBool("isrun",true);
				if(!combo){
					score++;
					AudioController.Play(4);
				}
				if(combo){
					score+=2;
					AudioController.Play(3);
					Instantiate(Resources.Load("per"),new Vector2(transform.position.x,transform.position.y-0.31f), Quaternion.identity);
				}
			}
			if(vacham){
				die=true;
			}
		}
		// Finish contact resets jumps and the animation without adding score.
		if(col.gameObject.tag=="Finish"){
			ani.SetBool("isjump",false);
			ani.SetBool("isrun",true);
			count=0;
		}
	}
	/// <summary>
	/// "bua" kills with the default knock-back; "saw" sets countdie 2 for the split-apart death.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag=="bua"){
			die=true;
		}
		if(col.gameObject.tag=="saw"){
			countdie=2;
				die=true;
		}
	
	}
	void OnTriggerStay2D(Collider2D col){
		if(col.gameObject.tag=="per"){
			combo=true;
		}
	}

	void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag=="per"){
			combo=false;
		}
	}
	/// <summary>
	/// Runs only if the Escape ad has not already been shown: it spawns the Gameover prefab and
	/// shows the game-over ad, then sets the shared flag so no second ad appears.
	/// </summary>
	void Gameover(){
		if (!isShowBackToMenu)
		{
			Instantiate (Resources.Load ("Gameover"));
			interAdControl.showAd ("game_over");
			isShowBackToMenu = true;
		}

	}
	public void HandleAdOpened(object sender, AdListenerEventAgr args)
	{
		interAdControl.showTest ("HandleAdOpened event received.");
	}

	/// <summary>
	/// Failure and dismissal are handled alike, so a failed ad still leaves the game in the right
	/// state: "back_to_menu" goes to the start scene, and "game_over" disables the camera collider
	/// enabled at death.
	/// </summary>
	public void HandleAdFailed(object sender, AdListenerEventAgr args)
	{		
		if (args.param == "back_to_menu") {
			Application.LoadLevel ("start");
		} else if (args.param == "game_over") {
			Cam.GetComponent<BoxCollider>().enabled=false;
		}
		interAdControl.showTest ("HandleAdFailed event received.");
	}

	public void HandleAdDismissed(object sender, AdListenerEventAgr args)
	{		
		if (args.param == "back_to_menu") {
			Application.LoadLevel ("start");
		} else if (args.param == "game_over") {
			Cam.GetComponent<BoxCollider>().enabled=false;
		}
		interAdControl.showTest ("HandleAdDismissed event received.");
	}
}
