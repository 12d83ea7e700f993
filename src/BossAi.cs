/*
 * Drives the boss between a floating state and a chase state. Floating glides toward one of nine
 * waypoints, chosen anew every TimeBefore_Next_Move seconds. Chasing walks straight at the player.
 * A separate timer reassigns the state every TimeBeforeStateChange seconds, and Start registers
 * the instance in the static bossAi field.
 */
using UnityEngine;

public class BossAi : MonoBehaviour {

	public static BossAi bossAi;

	public Transform Player;
	public Transform GoHere1;
	public Transform GoHere2;
	public Transform GoHere3;
	public Transform GoHere4;
	public Transform GoHere5;
	public Transform GoHere6;
	public Transform GoHere7;
	public Transform GoHere8;	
	public Transform GoHere9;
	public Transform MoveOffScreen;
	private float TimeTemp;
	public float ChaseSpeed = .5f;
	public float speed = 3.0F;
	public float TimeBefore_Next_Move= 5;
	public Transform target;
	public float smoothTime = 0.3F;
	/// <summary>
	/// SmoothDamp keeps its current speed in this field between frames, so it must persist across
	/// calls.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	
	
	public int CurrentState = 1;
	//1 Floating State
	//2 Chase pllayer
	public float TimeBeforeStateChange;
	private float Holder_TimeBeforeStateChange;
	// Use this for initialization
	void Start () {
		bossAi = this;
		TimeTemp = TimeBefore_Next_Move + Time.time;
		// A fresh scene object serves as the goal, so the waypoints are only read, never moved
		// here.
		target = new GameObject("BossTarget").transform;
		target.position = GoHere1.position;
		Holder_TimeBeforeStateChange = TimeBeforeStateChange + Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		switch (CurrentState)
		{
			case 1:
			//Float State
			if (TimeTemp < Time.time)
			{
				TimeTemp = TimeBefore_Next_Move + Time.time;
				MoveTo();
			}
			// The damping time is smoothTime times speed, 0.9 s with the defaults, so raising
			// speed makes the glide slower.
			transform.position = Vector3.SmoothDamp(transform.position, target.position, ref velocity, smoothTime * speed);

			break;
			case 2:
			//Chase State
			var step = ChaseSpeed * Time.deltaTime;
			// Moves at most ChaseSpeed units per second; 0.5 at 50 frames per second is 0.01 per
			// frame.
			transform.position = Vector3.MoveTowards(transform.position, Player.position, step);
			break;
			case 3:
			break;
			
		}
	
		if (Time.time > Holder_TimeBeforeStateChange)
		{
			Holder_TimeBeforeStateChange = TimeBeforeStateChange + Time.time;
			ChangeState();
		}
	}
	
	private void ChangeState()
	{
		Random.seed = System.Environment.TickCount;
		// After reseeding from the tick count, the integer overload yields 1 or 2, picking float
		// or chase.
		var currState = Random.Range(1,3);
		switch (currState)
		{
			case 1:
			//Float State
			CurrentState = 1;
			break;
			case 2:
			//Chase State
			CurrentState = 2;
			break;
			case 3:
			CurrentState = 3;
			break;
		}
	}
	

	private void MoveTo()
	{
		// The integer overload returns 1 to 9, one per waypoint.
		switch (Random.Range(1,10))
		{
			case 1:
			target.position = GoHere1.position;
			break;
			case 2:
			target.position = GoHere2.position;
			break;
			case 3:
			target.position = GoHere3.position;
			break;
			case 4:
			target.position =GoHere4.position;
			break;
			case 5:
			target.position =GoHere5.position;
			break;
			case 6:
			target.position = GoHere6.position;
			break;
			case 7:
			target.position = GoHere7.position;
			break;
			case 8:
			target.position = GoHere8.position;
			break;
			case 9:
			target.position = GoHere9.position;
			break;
		}
	}
}
