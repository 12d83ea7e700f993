/*
 * Eases this object's Z position toward the target's Z each frame with SmoothDamp, leaving X and Y
 * unchanged.
 */
using UnityEngine;

public class CamFollowOneAxis : MonoBehaviour {
	
	
	public Transform target;
	private float zVelocity = 0.0f;
	public float smoothTime = 0.3f;
	
	void Update () {
		float z =Mathf.SmoothDamp(transform.position.z, target.position.z, ref zVelocity,smoothTime); 
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
		
	}
}
