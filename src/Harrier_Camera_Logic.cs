/*
 * Rolls the camera about Z from horizontal input each fixed step, using the current Z angle
 * clamped between Right.z and Left.z, both built from the starting rotation plus CamRot_Max.
 */
using UnityEngine;

public class Harrier_Camera_Logic : MonoBehaviour {
	

	private Vector3 Left;
	private Vector3 Right;
	private Vector3 Perfectly_StraightCam;
	private float zVelocity = 0;
	
	private float CamRot_Max = 26f;
	
	private float speed = 30.0f;
	private Vector3 target = Vector3.zero;
	private float smoothTime = 0.01f;
	
	
	void Start(){
		
		Perfectly_StraightCam = Vector3.zero;
		target = Perfectly_StraightCam;
		
		Right = new Vector3(transform.rotation.x,transform.rotation.y,transform.rotation.z + CamRot_Max);
		
		Left = new Vector3(transform.rotation.x,transform.rotation.y,transform.rotation.z + CamRot_Max);
		
	}
	
	void FixedUpdate(){
		// Scaled by the fixed step, so the angle set equals input times step times speed times tilt.
		float InputCheck = -Input.GetAxis("Horizontal")* Time.deltaTime;
		float tilt = transform.eulerAngles.z;
		tilt=	Mathf.SmoothDampAngle(transform.eulerAngles.z,tilt,ref zVelocity, smoothTime);
		
		tilt = Mathf.Clamp(tilt, Right.z, Left.z);
		
		// Example: a clamped tilt of 26, input 1, step 0.02 and speed 30 give 26 × -0.02 × 30 =
		// -15.6 degrees; no input gives 0.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y,tilt * InputCheck * speed);
	
	}
	
}
