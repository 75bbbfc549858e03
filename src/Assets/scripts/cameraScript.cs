/*
 * Runs one level's camera, countdown clock and on-screen panels. Update counts GameTime down,
 * rests the camera behind the target at a fixed distance and height, and orbits it with mouse,
 * touch or keyboard input. OnGUI then reads that clock and the shared static flags to pick which
 * overlay to draw: pause, game over or level cleared. It freezes or resumes play through
 * Time.timeScale. Other scripts share state through statics: shooterScript supplies the stroke
 * count, reference screen size and reset and release flags, nextLevel signals a cleared level, and
 * gameover forces GameTime to 1 on collision.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour {

	private float speed = 1.0f;
	public Transform target;
	public Transform camera;
	public Transform flag;
	public float distance = 12.0f;
	/// <summary>
	/// Remaining time in seconds. OnGUI treats any value at or below 1 as time up, so a write of
	/// exactly 1 from another script ends the level at once.
	/// </summary>
	public static float GameTime = 120.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public Texture LevelClearedTexture;
	public Texture LevelPausedTexture;
	public Texture gmeOverTexture;
	private Vector3 abc = Vector3.zero;
	public Texture blackPati;
	public static bool gameEnded;
	public float Gamescore;
	public float highScore;
	public static float cameraMoveDirection=12f;

	/// <summary>
	/// Initialized from Screen.width when the component is created. It is tested against
	/// Input.mousePosition, whose origin is bottom-left, so it covers the bottom-right 200x200
	/// pixel corner where input must not orbit the camera.
	/// </summary>
	Rect rect = new Rect (Screen.width - 200, 0, 200, 200);

	public float minutes;
	public float seconds;
	public GameObject game;
	public static bool movement;
	public static bool blockMyCursor;
	public static bool handler;
	public GameObject tempPointer;
	public GameObject Originalpointer;
	public static bool destroyMyBall;
	public bool instiateOnetime;
	public Vector3 pointerLoc;
	public static bool instiatemyStuff;
	/// <summary>
	/// Update only adds time while this is at or below 3, so from 7 it stays put until other code
	/// lowers it. Once it passes 3 it stops just above 3, and Mathf.Round keeps returning 3, so the
	/// reset check stays satisfied.
	/// </summary>
	public static float timeDelay=7f;
	
	public GUISkin myskin;
	public static bool gamePauseButton;
	
	public Font robotoBoldCondeced;
	public Font mistral;

	public Texture timeTexture;
	public Texture HitsTexture;
	public bool gmeOverBool;
	
	public GameObject pointerNew;
	public AudioClip bdSound;
	public AudioClip levelFailure;
	public AudioClip levelCleared2;
	public bool hitSoundOnceCleard;
	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads, so every restart or level change must
		// clear them here.
		movement = false;
		blockMyCursor = false;
		nextLevel.loadNextLevel = 0;
		GameTime = 120.0f;
		
		gameEnded =false;
		gmeOverBool = false;
		hitSoundOnceCleard = false;
		// Pause and game over set timeScale to 0, and that value survives a scene load, so it is
		// restored to 1 on entry.
		Time.timeScale =1;
		// GetInt returns 0 for a missing key, so music plays unless the setting was stored as
		// nonzero.
		if(PlayerPrefs.GetInt("music")==0)
		{
			this.GetComponent<AudioSource>().loop =true;
			this.GetComponent<AudioSource>().clip = bdSound;
			this.GetComponent<AudioSource>().Play();
		}
		
	}
	
	/// <summary>
	/// Compares Gamescore with the stored best for build indices 1 to 20 and overwrites the best
	/// when beaten. Other indices leave highScore unchanged. Example: stored 40, score 55 stores 55
	/// but leaves highScore at 40 for this call, and the next OnGUI call reads 55. A missing key
	/// reads as 0.
	/// </summary>
	void highScoreFinder()
	{
		switch(Application.loadedLevel)
		{
		case 1: highScore = 	PlayerPrefs.GetFloat("Level1_high_score");
			Debug.Log("Application.loadedLevel:"+Application.loadedLevel);
			
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level1_high_score" , Gamescore);
				
			}
			break;
			
		case 2:highScore = 	PlayerPrefs.GetFloat("Level2_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level2_high_score" , Gamescore);
				
			}
			break;
			
		case 3:	highScore = 	PlayerPrefs.GetFloat("Level3_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level3_high_score" , Gamescore);
				
			}
			break;
			
		case 4: 
			highScore = 	PlayerPrefs.GetFloat("Level4_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level4_high_score" , Gamescore);
				
			}
			break;
			
		case 5:
			highScore = 	PlayerPrefs.GetFloat("Level5_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level5_high_score" , Gamescore);
				
			}
			break;
			
		case 6: 
			highScore = 	PlayerPrefs.GetFloat("Level6_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level6_high_score" , Gamescore);
				
			}
			break;
			
		case 7:
			highScore = 	PlayerPrefs.GetFloat("Level7_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level7_high_score" , Gamescore);
				
			}
			break;
			
		case 8: 
			highScore = 	PlayerPrefs.GetFloat("Level8_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level8_high_score" , Gamescore);
				
			}
			break;
			
		case 9: 
			highScore = 	PlayerPrefs.GetFloat("Level9_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level9_high_score" , Gamescore);
				
			}
			break;
			
		case 10: 
			highScore = 	PlayerPrefs.GetFloat("Level10_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level10_high_score" , Gamescore);
				
			}
			break;
			
		case 11: 
			highScore = 	PlayerPrefs.GetFloat("Level11_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level11_high_score" , Gamescore);
				
			}
			break;
			
		case 12: 
			highScore = 	PlayerPrefs.GetFloat("Level12_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level12_high_score" , Gamescore);
				
			}
			break;
			
		case 13: 
			highScore = 	PlayerPrefs.GetFloat("Level13_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level13_high_score" , Gamescore);
				
			}
			break;
			
			
			
		case 14: 
			highScore = 	PlayerPrefs.GetFloat("Level14_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level14_high_score" , Gamescore);
				
			}
			break;
			
		case 15: 
			highScore = 	PlayerPrefs.GetFloat("Level15_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level15_high_score" , Gamescore);
				
			}
			break;
			
		case 16: 
			highScore = 	PlayerPrefs.GetFloat("Level16_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level16_high_score" , Gamescore);
				
			}
			break;
			
		case 17: highScore = 	PlayerPrefs.GetFloat("Level17_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level17_high_score" , Gamescore);
				
			}
			break;
			
		case 18: 
			highScore = 	PlayerPrefs.GetFloat("Level18_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level18_high_score" , Gamescore);
				
			}
			break;
			
			
		case 19: 
			highScore = 	PlayerPrefs.GetFloat("Level19_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level19_high_score" , Gamescore);
				
			}
			break;
			
		case 20: 
			highScore = 	PlayerPrefs.GetFloat("Level20_high_score");
			if(Gamescore > highScore)
			{
				PlayerPrefs.SetFloat("Level20_high_score" , Gamescore);
				
			}
			break;
			
		}
		
	}
	void Awake()
	{
		
	}
	
	void OnGUI () 
	{
		
		// Scales every rect below from the reference size in shooterScript to the real screen, so
		// all coordinates here are reference units.
		Vector3 scale = new Vector3(Screen.width / shooterScript.ScreenWidth, Screen.height / shooterScript.ScreenHeight, 1.0f);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUIStyle style = new GUIStyle(GUI.skin.label);
		GUIStyle style2 = new GUIStyle(GUI.skin.label);
		
		
		style2.fontSize =45;
		style.fontSize = 45;
		
		
		style.normal.textColor =Color.white ;
		style2.normal.textColor =  Color.white ;
		style.font = mistral;
		style2.font = robotoBoldCondeced;
		GUI.DrawTexture(new Rect(1010,100,270,54), HitsTexture);
		GUI.DrawTexture(new Rect(0,100,270,54), timeTexture);
		GUI.Label(new Rect(30,40,250,80) ,"STROKES" ,style);
		GUI.Label(new Rect(110,98,250,80) , ""+shooterScript.TotalStrokes, style);
		GUI.Label(new Rect(1125,40,250,80) ,"TIME",style);
		// Example: 120 seconds shows "02:0" and 65 seconds shows "01:5". Seconds are not
		// zero-padded, and the fixed "0" assumes fewer than ten minutes.
		GUI.Label(new Rect(1120,98,250,80) , "0"+minutes + ":"+ seconds ,style);
		
		// The pause button disappears after game over, so only Escape or the panel buttons change
		// the pause state then.
		if(!gmeOverBool){
			if (GUI.Button (new Rect (20, 650, 90, 107), string.Empty, myskin.customStyles[2]))
			{
				// A timeScale of 0 makes Time.deltaTime zero, which stops the countdown and
				// physics.
				Time.timeScale =0.0f;
				gamePauseButton = !gamePauseButton;
				AdsManager.Instance.ShowInterstitial();
			}
		}
		if(gamePauseButton){
			GUI.DrawTexture (new Rect (0,0,1280,800), blackPati);
			GUI.DrawTexture (new Rect (360,190,550,93), LevelPausedTexture);
			if(GUI.Button(new Rect(780,438,230,90),string.Empty,myskin.customStyles[3])){
				
				Time.timeScale =1.0f;
				gamePauseButton = false; 
			}
			
			if(GUI.Button(new Rect(525,434,230,93),string.Empty,myskin.customStyles[4])){
				
				Time.timeScale =1.0f;
				gamePauseButton = false; 
				// timeScale is restored before reloading because the new scene inherits it.
				Application.LoadLevel( Application.loadedLevel);
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			if(GUI.Button(new Rect(265,438,230,90),string.Empty,myskin.customStyles[5])){
				Application.LoadLevel("mainMenu");
				
				gamePauseButton=false;
				mainMenu.ScreenNo =0;
				Time.timeScale =1.0f;
				AdsManager.Instance.ShowUnityAdd();
				
			}
			
			
		}
		
		
		
		
		// gmeOverBool latches, so the failure sound plays once, and the frozen timeScale keeps
		// GameTime from falling further.
		if(GameTime<=1 && !gmeOverBool)
		{
			gmeOverBool = true;
			Time.timeScale =0;
			if(PlayerPrefs.GetInt("sound")==0)
			{
				this.GetComponent<AudioSource>().PlayOneShot(levelFailure);
			}
			
			
		}
		
		
		// The pause panel takes priority and hides the game-over panel while it is open.
		if(gmeOverBool && !gamePauseButton){
			
			
			GUI.DrawTexture (new Rect (0,0,1280,800), blackPati);
			GUI.DrawTexture (new Rect (360,190,550,93), gmeOverTexture);
			
			if(GUI.Button(new Rect(700,438,230,90),string.Empty,myskin.customStyles[33])){
				Time.timeScale =1.0f;
				mainMenu.ScreenNo =0;
				Application.LoadLevel("mainMenu");
				AdsManager.Instance.ShowInterstitial();
				
			}
			
			if(GUI.Button(new Rect(300,438,230,90),string.Empty,myskin.customStyles[34])){
				Time.timeScale =1.0f;
				Application.LoadLevel( Application.loadedLevel);
				AdsManager.Instance.ShowInterstitial();
			}
			
		}
		
		
		
		
		
		
		// OnGUI can run more than once per frame, once per GUI event, so timeAfterhole grows by
		// deltaTime on each call.
		if (nextLevel.loadNextLevel ==1 && !gamePauseButton )
		{
			
			
			nextLevel.timeAfterhole +=Time.deltaTime;
			GUI.DrawTexture (new Rect (0,0,1280,800), blackPati);
			GUI.DrawTexture (new Rect (360,190,550,93), LevelClearedTexture);
			
			
			
			// The sound plays once, during the window 2 to 3 units after the hole.
			// hitSoundOnceCleard stops repeats inside that window.
			if(!hitSoundOnceCleard && nextLevel.timeAfterhole>=2 && nextLevel.timeAfterhole<=3)
			{
				hitSoundOnceCleard = true;
				
				
				
				if(PlayerPrefs.GetInt("sound")==0)
				{
					this.GetComponent<AudioSource>().PlayOneShot(levelCleared2);
				}
				
			}
			
			
			// Setting gameEnded stops Update's countdown, so the score stays fixed. Example: 87.6
			// seconds left scores 87. highScoreFinder runs on every call while the panel is shown.
			gameEnded = true;
			Gamescore = Mathf.Floor(GameTime);
			highScoreFinder()	;
			GUI.Label(new Rect(460,290,340,80) ,"SCORE: " + Gamescore,style2);
			
			GUI.Label(new Rect(460,240,340,80) ,"HIGHSCORE: " + highScore,style2);
			
			GUI.Label(new Rect(460,340,340,80) ,"STROKES: " + shooterScript.TotalStrokes,style2);
			
			
			if(GUI.Button(new Rect(265,438,230,90),string.Empty,myskin.customStyles[33])){
				Application.LoadLevel("mainMenu");
				mainMenu.ScreenNo =0;
				// Unlocks the next level by storing "on" under the next build index. Leaving level
				// 3 writes key "4".
				PlayerPrefs.SetString((Application.loadedLevel+1)+"", "on");
				AdsManager.Instance.ShowUnityAdd();
			}
			
			
			if(GUI.Button(new Rect(525,434,230,93),string.Empty,myskin.customStyles[34])){
				Application.LoadLevel( Application.loadedLevel);
				PlayerPrefs.SetString((Application.loadedLevel+1)+"", "on");
				AdsManager.Instance.ShowInterstitial();
			}
			
			
			if(GUI.Button(new Rect(780,438,230,90),string.Empty,myskin.customStyles[35])){
				// Build index 20 is the last level, so Next returns to the menu instead.
				if(Application.loadedLevel == 20)
				{
					Application.LoadLevel("mainMenu");
					mainMenu.ScreenNo =0;
					AdsManager.Instance.ShowUnityAdd();
				}
				else
				{
					Application.LoadLevel( Application.loadedLevel+1);
					AdsManager.Instance.ShowInterstitial();
				}
				PlayerPrefs.SetString((Application.loadedLevel+1)+"", "on");
			}
			
		}
		
	}
	void Update ()
	{   if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			// During game over, Escape leaves the flags as they are. Otherwise it toggles pause
			// and timeScale together.
			if(gmeOverBool && !gamePauseButton){
				gmeOverBool = true;
				gamePauseButton= false; 
			}
			else{
				gamePauseButton = !gamePauseButton;
				if(gamePauseButton){
					Time.timeScale=0;
				}
				else{
					Time.timeScale=1;
				}
			}
		}
		if(!gameEnded)
		{
			GameTime-= Time.deltaTime;
			minutes =  Mathf.Floor(GameTime/60);
			seconds = Mathf.Floor (GameTime%60);
		}
		
		if(timeDelay<=3f){
			timeDelay +=Time.deltaTime;
			
		}
		// Hides the pointer once per shot. destroyMyBall stays true until other code clears it.
		if(!destroyMyBall && shooterScript.buttonRelease2 )
		{
			destroyMyBall = true;
			pointerNew.SetActive(false);
			
		}
		
		// Restores aiming only after the timeDelay check passes and the target's Rigidbody has
		// fully stopped. The 1.3 test only filters, and the exact zero test decides.
		if(shooterScript.resetGame && !instiatemyStuff && Mathf.Round(timeDelay)==3 )
		{
			
			
			
			
			if(target.GetComponent<Rigidbody>().velocity.magnitude<=1.3f)
			{
				if (target.GetComponent<Rigidbody>().velocity.magnitude==0)
				{
					instiatemyStuff = true;
					
					shooterScript.resetGame =false;
					movement = false;
					pointerNew.SetActive(true);
					
				}
				
				
			}
			
		}
		
		
		// target position
		float wantedHeight = target.position.y + height;
		// The yaw read here was left by last frame's orbit rotation, and it sets which side of the
		// target the camera sits on.
		float myRotation = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		
		// position of camera 
		Quaternion currentRotation = Quaternion.Euler(0, myRotation, 0);
		transform.position = target.position ;
		transform.position -= (currentRotation* Vector3.forward )* distance;
		transform.position = new Vector3 (transform.position.x, wantedHeight, transform.position.z);
		transform.LookAt (target);
		
		
		
		
		
		if(shooterScript.resetGame)
		{
			Debug.Log("Reset");
		}
		
		
		
		// Inside the corner rect, blockMyCursor turns off the drag and touch orbiting below.
		// handler is only ever set to true here.
		if (rect.Contains(Input.mousePosition))
		{
			handler=true;
			blockMyCursor=true;
			
			
		}
		else{
			blockMyCursor= false;}
		
		// The drag rotates the camera and tempPointer by the same angle, twice the Mouse X axis,
		// so the aim marker stays aligned with the view. It is skipped while movement is true.
		if (Input.GetMouseButton(0) && !movement && !blockMyCursor)
		{
			transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Mouse X") * 2);
			tempPointer.transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Mouse X") * 2);
			Debug.Log("down");
			
		}
		// Only a moving first touch orbits. With no touches, the Horizontal axis orbits instead,
		// with no movement or cursor check.
		if(Input.touchCount >=1) {
			if(!movement && !blockMyCursor){
				
				switch(Input.GetTouch(0).phase)
				{
				case TouchPhase.Moved:
					
					transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Mouse X") * 2);
					tempPointer.transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Mouse X") * 2);
					Debug.Log("down");
					break;
					
				}
			}
		}
		else
		{
			transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Horizontal"));
			tempPointer.transform.RotateAround(target.position,Vector3.up,Input.GetAxis("Horizontal"));
		}
		// Overrides the pitch that LookAt chose with a fixed tilt and keeps the yaw that the orbit
		// produced.
		transform.eulerAngles = new Vector3(8.269979f,transform.eulerAngles.y,transform.eulerAngles.z);
		
		
	}
	
	
	
}
