using UnityEngine;

public class gameover : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnCollisionEnter(Collision col){
		// Any collision sets the timer to 1, which OnGUI treats as game over.
		cameraScript.GameTime = 1;
		 
	}
}
