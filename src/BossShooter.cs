/*
 * Keeps the Aim_3 muzzle turned toward the player and fires a Boss_Projectile from its position
 * and rotation every TimeBefore_Next_Shot seconds.
 */
using UnityEngine;

public class BossShooter : MonoBehaviour {
	public Transform PlayerToTarget;
	public GameObject Boss_Projectile;
	public Vector3 Direction_Boss_Projectile;
	public Transform Aim_1;
	public Transform Aim_2;
	public Transform Aim_3;
	public Transform Aim_4;
	public Transform Aim_5;
	public float TimeBefore_Next_Shot;
	public float Holder_TimeBefore_Next_Shot;
	// Use this for initialization
	void Start () {
	Holder_TimeBefore_Next_Shot = TimeBefore_Next_Shot + Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {
		// The player's point is moved onto Aim_3's own depth, so the aim turns only within that
		// plane.
		var Holderposit = new Vector3(PlayerToTarget.position.x, PlayerToTarget.position.y, Aim_3.position.z);
		Aim_3.LookAt(Holderposit);
		if (Time.time > Holder_TimeBefore_Next_Shot)
		{
			Holder_TimeBefore_Next_Shot = TimeBefore_Next_Shot + Time.time;

			Instantiate(Boss_Projectile,Aim_3.position, Aim_3.rotation);
		}
		
	}
}
