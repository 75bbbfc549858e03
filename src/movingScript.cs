/*
 * Orbits this object around target's vertical axis by horizontal drag unless cameraScript.movement
 * or blockMyCursor is set.
 */
using UnityEngine;

public class movingScript : MonoBehaviour {

	private float speed = 5.0F;
	public Transform target;
	
	void Start() {

	}
	
	void Update() {
		if (Input.GetMouseButton(0)&& !cameraScript.movement && !cameraScript.blockMyCursor) {


			if(Input.GetTouch(0).phase == TouchPhase.Moved) {
				transform.RotateAround(target.position, Vector3.up, Input.GetAxis("Mouse X") * 2);
			}

			}
}
}
