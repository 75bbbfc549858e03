/*
 * Turns holding and releasing an on-screen button into a golf-style shot. While the button is
 * held, PressTime swings between about 1 and 5 and fills a meter; on mouse release the ball is
 * pushed away from the main camera with a strength based on that value. Static flags shared with
 * cameraScript and nextLevel gate the button, and Update ends a shot once the ball slows down,
 * resetting the shared state for the next stroke. buttonRelease1 marks a hold in progress and
 * buttonRelease2 a shot fired but not yet settled.
 */
using UnityEngine;

public class shooterScript: MonoBehaviour {
	public const float ScreenWidth = 1280f;
	public const float ScreenHeight = 800f;
	public GUISkin skin;
	public static bool buttonRelease1 = false;
	public static bool buttonRelease2 = false;
	public static float PressTime =1f;
	public static float gameTime =120f;
	public float pressButtonForce=1f;
	
	public  Vector3 point;
	public Vector3 velocity;
	public Transform pointArrow;
	private float minCheck =5f;
	public float force;
	public static int TotalStrokes =0;
	public static bool once;
	public static bool resetGame;
	public float progreelengthh = 310f;
	public Texture progressbarOuterr;
	public Texture progressInnerr;
	public AudioClip hitSound;
	void Start () {
		TotalStrokes =0;
		buttonRelease1 = false;
		buttonRelease2 = false;
		once = false;
		resetGame = false;
	}

	void Awake()
	{
	}
	
	void OnGUI() 
	{
		Vector3 scale = new Vector3 (Screen.width / ScreenWidth, Screen.height / ScreenHeight, 1f);
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

		if (cameraScript.gamePauseButton == false && nextLevel.loadNextLevel == 0 && cameraScript.GameTime >= 1)
				{
						GUI.DrawTexture (new Rect (1100, 240, 38, 323), progressbarOuterr);
						// A negative height makes the bar grow upward from y 575: PressTime 1
						// gives 62 units and PressTime 5 gives the full 310.
						GUI.DrawTexture (new Rect (1100, 575, 38, -((progreelengthh / 5) * PressTime)), progressInnerr);
				}

				if (cameraScript.gamePauseButton == false && nextLevel.loadNextLevel == 0 && cameraScript.GameTime >=1) {
			if(GUI.RepeatButton (new Rect (1000,540, 
				                         241, 239), string.Empty,skin.customStyles[0])  && buttonRelease2== false){

				shooterScript.buttonRelease1 = true;

				
				
				// minCheck flips the direction: PressTime rises by deltaTime + 0.1 per event while
				// it is 5 or less, and once past 5 minCheck becomes 0 so it falls until 1 or less,
				// when minCheck returns to 5.
				if (shooterScript.PressTime <= minCheck)
				{
					shooterScript.PressTime +=Time.deltaTime+0.1f;
					pressButtonForce=shooterScript.PressTime;
					Debug.Log("PressTime:"+PressTime);
				}
				
				else
				{
					if(shooterScript.PressTime >=5f)
					{
						minCheck =0;
					}
					shooterScript.PressTime -=Time.deltaTime+0.1f;
					if (shooterScript.PressTime <=1f)
					{
						minCheck =5;
					}
					pressButtonForce=shooterScript.PressTime;
					Debug.Log("PressTime:"+PressTime);
				}
				
			}

			else 
				if(Input.GetMouseButtonUp(0) && buttonRelease1)
				{
					shooterScript.buttonRelease2 = true;
					shooterScript.buttonRelease1 = false;
					
					move_my_ball_one_time();
					
					cameraScript.movement = true;
					if (PlayerPrefs.GetInt ("sound") == 0) {
						
						GetComponent<AudioSource> ().PlayOneShot (hitSound);
					}
				
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// once limits this to after a shot; when the speed drops to 1.3 or less and is not exactly
		// zero, the ball is stopped and every shared flag is reset for the next stroke.
		if(GetComponent<Rigidbody> ().velocity.magnitude <=1.3 && once)
		{
			if(GetComponent<Rigidbody>().velocity.magnitude!=0)
			{
				GetComponent<Rigidbody>().velocity =Vector3.zero;
				GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
				buttonRelease1=false;
				buttonRelease2=false;
				resetGame =true;
				pressButtonForce =1f;
				cameraScript.timeDelay =1;
				cameraScript.destroyMyBall=false;
				cameraScript.instiatemyStuff=false;
				cameraScript.blockMyCursor =false;
				PressTime=1;
				once = false;
				Debug.Log("Now intiate");
				
			}
			
		}
		
	}

	void move_my_ball_one_time(){
		force = pointArrow.eulerAngles.y;
		shooterScript.TotalStrokes++;
		// Short holds give a weak shot: 1.3 or less becomes 0.2, up to 1.7 becomes 0.8, and
		// anything higher is used unchanged, up to about 5.
		if(pressButtonForce <= 1.3f)
		{
			pressButtonForce =0.2f;
		}
		else if (pressButtonForce <= 1.7f)
		{
			pressButtonForce = 0.8f;
		}
		GameObject mainCamera = GameObject.FindWithTag("MainCamera");
		
		// The push is horizontal, along the camera-to-ball offset times 1000 times the strength,
		// so a camera farther from the ball also gives a stronger shot.
		GetComponent<Rigidbody>().AddForce((transform.position.x-mainCamera.transform.position.x)*1000*pressButtonForce,0,(gameObject.transform.position.z-mainCamera.transform.position.z)*1000*pressButtonForce);
		
		once =true;
		PressTime=1f;

	}
}
