using UnityEngine;

public class HarrierGroundFollow : MonoBehaviour {
	public Transform Player;
	
	float Offset;
	// Update is called once per frame
	void Update () {
		// Snaps to the player's x each frame, keeping its own height and depth.
		transform.position = new Vector3(Player.transform.position.x,transform.position.y,transform.position.z);
	}
}
