/*
 * Turns raw keyboard axes into one of eight aim directions: it moves AimHolder to the matching
 * marker transform and stores a Z rotation, then fires BulletShoot from there while Right Shift is
 * held, at most once per TimeBefore_Next_Shoot seconds. The horizontal sign is remembered in
 * DirectionRight, so with no strong vertical push the aim stays on the last side faced.
 */
using UnityEngine;

public class AimFunctions : MonoBehaviour {
	public Transform BombRef;
	public Transform tUp;
	public Transform tUpRight;
	public Transform tRight;
	public Transform tDownRight;
	public Transform tDown;
	public Transform tDownLeft;
	public Transform tLeft;
	public Transform tUpLeft;
	public Transform AimHolder;
	private float ShotTimeTemp;
	public float TimeBeforeWeCanDropNewBomb;
	private float TimeTemp;
	public GameObject BombPrefab;
	public GameObject BulletShoot;
	public float TimeBeforeWe_Shoot = 0.4f;
	public float bulletSpeed =10;
	private Vector3 BulletAimDirect = new Vector3(0,0,0);
	private Vector3 Up = new Vector3(0,0,0);
	/// <summary>
	/// Z Euler angles count counterclockwise from up: up 0, left 90, down 180, right 270, with the
	/// diagonals in between.
	/// </summary>
	private Vector3 UpLeft = new Vector3(0,0,45);
	private Vector3 UpRight = new Vector3(0,0,315);
	private Vector3 Right = new Vector3(0,0,270);
	private Vector3 DownRight = new Vector3(0,0,225);
	private Vector3 Down = new Vector3(0,0,180);
	private Vector3 DownLeft = new Vector3(0,0,135);
	private Vector3 Left = new Vector3(0,0,90);

	/////////////////////Control Stuffs
	public float LowBuffer = .3f;
	public float HighBuffer = .5f;
	private bool DirectionRight = true;
	// Use this for initialization
	void Start () {
		// The first shot is allowed only one full interval after start, 0.4 s with the default.
		ShotTimeTemp = TimeBeforeWe_Shoot + Time.time;
		TimeTemp = TimeBeforeWeCanDropNewBomb + Time.time;
	}
	
	// Update is called once per frame
	void Update () {

		var x = Input.GetAxisRaw("Horizontal");
		var y = Input.GetAxisRaw("Vertical");
		
		// An x of 0 leaves the facing unchanged, so releasing the key keeps aiming the same way.
		if (x>0)
		{
			DirectionRight = true;
		}
		else if (x<0)
		{
			DirectionRight = false;
		}
		
		// Vertical input must pass 0.9 either way to count; y 1 with x -1 gives UpLeft at 45
		// degrees, while y 0.5 falls through to plain left or right.
		if (y>.9)
		{
			if (x>0)
			{
				BulletAimDirect = UpRight;
				AimHolder.position = tUpRight.position;
			}
			else if (x<0)
			{
				BulletAimDirect = UpLeft;
				AimHolder.position = tUpLeft.position;
			}
			else
			{
				BulletAimDirect = Up;
				AimHolder.position = tUp.position;
			}
		}
		else if (y < -.9)
		{
			if (x>0)
			{
				BulletAimDirect = DownRight;
				AimHolder.position = tDownRight.position;
			}
			else if (x<0)
			{
				BulletAimDirect = DownLeft;
				AimHolder.position = tDownLeft.position;
			}
			else
			{
				BulletAimDirect = Down;
				AimHolder.position = tDown.position;
			}
		}
		else if (DirectionRight)
		{
			BulletAimDirect = Right;
			AimHolder.position = tRight.position;
		}
		else
		{
			BulletAimDirect = Left;
			AimHolder.position = tLeft.position;
		}
		
		
		// Holding the key fires repeatedly, one bullet each time ShotTimeTemp has passed.
		if (Input.GetKey(KeyCode.RightShift) && ShotTimeTemp < Time.time) {
			ShotTimeTemp = TimeBeforeWe_Shoot + Time.time;
			
			// Only the Z of BulletAimDirect is ever nonzero.
			Instantiate(BulletShoot, AimHolder.position, Quaternion.Euler(BulletAimDirect));
			
			audio.Play();
		}
	}
}
