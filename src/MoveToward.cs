/*
 * Finds the object named Player at start and each frame moves this object's X and Y toward it by
 * at most speed times the frame time on each axis, keeping Z.
 */
using UnityEngine;

public class MoveToward : MonoBehaviour {
	GameObject Player; 
	Transform target;
	public float speed;
	float Ymover ;
	float Xmover;
	// Use this for initialization
	void Start () {
		Player = GameObject.Find("Player");
		target = Player.transform;
	}
	
	// Update is called once per frame
	void Update () {
		Xmover = Mathf.MoveTowards(transform.position.x, target.position.x, speed * Time.deltaTime);
		Ymover = Mathf.MoveTowards(transform.position.y, target.position.y, speed * Time.deltaTime);
		
		transform.position = new Vector3(Xmover, Ymover, transform.position.z);
		
	}
}
