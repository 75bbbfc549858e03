/*
 * On any collision, sets the static loadNextLevel to 1 and zeroes timeAfterhole, which hides
 * shooterScript's controls; Start clears the flag again.
 */
using UnityEngine;

public class nextLevel : MonoBehaviour {

	public GameObject ball;
	public Texture background;
	public static float loadNextLevel =0;
	public AudioClip holeSound;
	public static float timeAfterhole;

		void OnCollisionEnter(Collision col){
		loadNextLevel=1;
		timeAfterhole=0;
		if (PlayerPrefs.GetInt ("sound") == 0) {
	
						GetComponent<AudioSource> ().PlayOneShot (holeSound);
				}

	}

	// Use this for initialization
	void Start () {
		loadNextLevel =0;
	}

	void OnGUI()
	{
	}


	// Update is called once per frame
	void Update () {
	
	}
}
