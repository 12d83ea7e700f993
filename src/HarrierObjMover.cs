using UnityEngine;

public class HarrierObjMover : MonoBehaviour {
	public bool IsThisBullet;
	private float speed = 5.0f;
	// Use this for initialization
	void Start () {
		// Speed is read once at spawn; later PointSystem changes do not reach objects already
		// moving.
		if(IsThisBullet){
			speed = PointSystem.pointSystem.BulletSpeed;	
		}else{
			speed = PointSystem.pointSystem.barrierSpeed;
		}

		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along world z only, at speed units per second.
		transform.position = new Vector3(transform.position.x,transform.position.y,
			transform.position.z + speed * Time.deltaTime);
	}
}
