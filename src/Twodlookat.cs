using UnityEngine;


public class Twodlookat : MonoBehaviour {

	public float speed;
	public Transform player;
	
	
	/// <summary>
	/// Atan2(y, x) measures from the positive x-axis, so the local right side turns toward the
	/// player. A target straight above gives 90 degrees. Only z rotates.
	/// </summary>
	void Update () {
	
		// Get the vector that points from the monster's origin to the target's.
Vector3 vectorToTarget = player.transform.position  - transform.position;
 
// Use this vector to calculate the angle from the y-axis.
// Mathf.Atan2 returns radians, which are then converted to degrees.
float angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * 180/Mathf.PI;
 
// Create a quaternion which has the angle above around the z-axis
Quaternion rotation = Quaternion.AngleAxis(angle, Vector3.forward);
 
// Turn the monster towards it at “speed” degrees per second
transform.rotation = Quaternion.RotateTowards(transform.rotation, rotation, Time.deltaTime * speed);
		
	
	}
}
