/*
 * Moves three bullet children by fixed local steps each frame, so one shot fans out. When
 * AimYisTrue_AimXisFalse is true they travel up y and the side bullets drift half a step outward;
 * otherwise they travel along x and the side bullets drift by bulletSpeed / bulletSplitFactor.
 */
using UnityEngine;

public class ThreeBulletMover : MonoBehaviour {
	
	/// <summary>
	/// With bulletSpeed 3, a value of 3 gives one unit of sideways drift per frame in x mode.
	/// </summary>
	public float bulletSplitFactor;

	float bulletSpeed=3;
	
	public Transform MiddleBullet;
	public Transform LeftBullet;
	public Transform RightBullet;

	public bool AimYisTrue_AimXisFalse=true;
	// Use this for initialization
	void Awake () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	if(!AimYisTrue_AimXisFalse){
	//I CAN TURN OFF AND ON AIMING
	
	//AIM DOWN-X
	MiddleBullet.localPosition= new Vector3 (MiddleBullet.localPosition.x+bulletSpeed, MiddleBullet.localPosition.y, MiddleBullet.localPosition.z);
	LeftBullet.localPosition= new Vector3 (LeftBullet.localPosition.x+bulletSpeed, LeftBullet.localPosition.y+(bulletSpeed/bulletSplitFactor) , LeftBullet.localPosition.z);
	RightBullet.localPosition= new Vector3 (RightBullet.localPosition.x+bulletSpeed, RightBullet.localPosition.y-(bulletSpeed/bulletSplitFactor), RightBullet.localPosition.z);
	
	}else{
	//AIM UP-Y
	MiddleBullet.localPosition= new Vector3 (MiddleBullet.localPosition.x, MiddleBullet.localPosition.y+bulletSpeed, MiddleBullet.localPosition.z);
	// The side bullets move 1.5 units sideways per 3 units up, about 27 degrees off the middle
	// bullet.
	LeftBullet.localPosition= new Vector3 (LeftBullet.localPosition.x-(bulletSpeed/2), LeftBullet.localPosition.y+bulletSpeed , LeftBullet.localPosition.z);
	RightBullet.localPosition= new Vector3 (RightBullet.localPosition.x+(bulletSpeed/2), RightBullet.localPosition.y+bulletSpeed, RightBullet.localPosition.z);

	}
	}
}
