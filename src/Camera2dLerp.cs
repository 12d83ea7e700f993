/*
 * Follows MonsterCamPoint with a camera that is damped separately on X and Y and held inside
 * bounds read once from four marker transforms. It also points MontserArrow at the monster.
 */
using UnityEngine;

public class Camera2dLerp : MonoBehaviour {
	public static Camera2dLerp camera2dLerp;
	public Transform RightTarget;
	public Transform LeftTarget;
	public Transform StartTarget;
	public Transform TopTarget;
	public Transform BottomTarget;
	public Transform target;
	private float LXcamLimit;
	private float RXcamLimit;
	private float TYcamLimit;
	private float BYcamLimit;
	public GameObject Monster;
	public Transform MontserArrow;
	public Transform MonsterCamPoint;

	private float Ypos;
	private float Xpos;
	public float smoothTimeX = 0.3f;
	public float smoothTimeY = 0.3f;

	public float MaxDistance = 12;
	private float yVelocity = 0.0F;
	private float xVelocity = 0.0F;
	// Use this for initialization
	void Start () {
	
		LXcamLimit = LeftTarget.position.x;
		RXcamLimit = RightTarget.position.x;
		BYcamLimit = BottomTarget.position.y;
		TYcamLimit = TopTarget.position.y;
		camera2dLerp = this;
		target = StartTarget;
	}
	
	// Update is called once per frame
	void Update () {
		MontserArrow.LookAt(Monster.transform);
		// target starts as StartTarget, so this moves that transform itself onto the camera point.
		target.position = MonsterCamPoint.position;
		// Clamping before damping keeps the goal in bounds; an x of 15 with limits -10 and 10 aims
		// at 10.
		var targetX = Mathf.Clamp(target.position.x, LXcamLimit, RXcamLimit);
		var targetY = Mathf.Clamp(target.position.y, BYcamLimit, TYcamLimit);


		Xpos = Mathf.SmoothDamp(transform.position.x, targetX, ref xVelocity, smoothTimeX);
		Ypos = Mathf.SmoothDamp(transform.position.y, targetY, ref yVelocity, smoothTimeY);
		
		// Z is kept, so only the view's position in the plane changes.
		transform.position = new Vector3(Xpos,Ypos,transform.position.z);
	}
}
