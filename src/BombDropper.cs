/*
 * Spawns BulletShoot on a shared cooldown from two inputs: a press of the CFInput "Bomb" button,
 * or holding space.
 */
using UnityEngine;

public class BombDropper : MonoBehaviour {
	public Transform Aim1;
	public Transform Aim2;
	public Transform Aim3;
	public Transform Aim4;
	public Transform Aim5;
	public Transform Aim6;
	public Transform Aim7;
	public Transform Aim8;
	public float TimeBeforeWeCanDropNewBomb;
	private float TimeTemp;
	public GameObject BombPrefab;
	public Rigidbody BulletShoot;
	public float bulletSpeed =10;
	// Use this for initialization
	void Start () {
		TimeTemp = TimeBeforeWeCanDropNewBomb + Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (CFInput.GetButtonDown("Bomb") && TimeTemp < Time.time) {
			TimeTemp = TimeBeforeWeCanDropNewBomb + Time.time;
			
			// The button path copies this object's rotation and sets no velocity.
			Instantiate(BulletShoot, transform.position, transform.rotation);

		}
		else if (Input.GetKey("space") && TimeTemp < Time.time)
		{
			TimeTemp = TimeBeforeWeCanDropNewBomb + Time.time;
			var h = Instantiate(BulletShoot, transform.position, Quaternion.identity) as Rigidbody;
			// The space path launches along local forward; with bulletSpeed 10 and an unrotated
			// object that is 10 units per second along world +Z.
			h.velocity = transform.TransformDirection(Vector3.forward * bulletSpeed);
		}

	}
}
