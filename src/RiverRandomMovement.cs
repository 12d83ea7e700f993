/*
 * Replays the river animation at a random X between Min_X and Max_X, waiting the clip's length
 * plus Added_Time between triggers.
 */
using UnityEngine;

public class RiverRandomMovement : MonoBehaviour {
	private float TimeUntilNextRiver;
	private float TimeUntilNextRiver_Holder;
	public float Added_Time =1;
	public Transform Max_X;
	public Transform Min_X;
	public AnimationClip RiverClip;
	private Animator anim;
	// Use this for initialization
	void Start () {
	TimeUntilNextRiver = RiverClip.length;
	TimeUntilNextRiver_Holder = TimeUntilNextRiver + Time.time;
	anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// A 2 s clip with Added_Time 1 fires every 3 s, because the holder adds only the clip
		// length and this check adds the rest.
		if(Time.time > TimeUntilNextRiver_Holder+ Added_Time)
		{
			Random.seed = System.Environment.TickCount;
			anim.SetTrigger("RiverGo");
			TimeUntilNextRiver_Holder = TimeUntilNextRiver + Time.time;
			transform.position = new Vector3(Random.Range(Min_X.position.x, Max_X.position.x),transform.position.y,transform.position.z);
		}
		else
			animation.Stop();
	}
	

}
