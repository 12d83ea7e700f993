using UnityEngine;

public class ShipShooterScript : MonoBehaviour {

	public GameObject  BombPrefab;
	public GameObject  BulletShoot;
	public Transform BulletRot;

	public float bulletSpeed=10;
	
	public float TimeBeforeWeCanDropNewBomb;
	float TimeTemp;
	Quaternion BulletRotREF;

	// Use this for initialization
	void Start () {
	
	// The rotation is captured once, so later turns of BulletRot don't change the bullets.
	BulletRotREF=BulletRot.rotation;
	TimeTemp=TimeBeforeWeCanDropNewBomb + Time.time;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Holding B blocks firing, and holding Space fires at most once per
		// TimeBeforeWeCanDropNewBomb seconds.
		if(Input.GetKey(KeyCode.Space)&&TimeTemp< Time.time&&!Input.GetKey(KeyCode.B)){
   			TimeTemp =TimeBeforeWeCanDropNewBomb +Time.time;
   			
   			Instantiate( BulletShoot, transform.position, BulletRotREF );
			
		}//end if
	
	}//end of update
	
}
