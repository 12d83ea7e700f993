/*
 * Eases this object's X toward the target's X every frame with SmoothDamp over about 0.2 seconds,
 * keeping Y and Z fixed.
 */
using UnityEngine;

public class HarrierCamSmoothX : MonoBehaviour {

	public Transform target;
	private float xVelocity = 0.0f;
	private float smoothTime = 0.2f;

	
	void Update () {
		float x =Mathf.SmoothDamp(transform.position.x, target.position.x, ref xVelocity,smoothTime); 
		transform.position = new Vector3(x, transform.position.y, transform.position.z);
		
	}
}
