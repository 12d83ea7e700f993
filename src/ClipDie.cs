using UnityEngine;

public class ClipDie : MonoBehaviour {

	public AnimationClip ClipTimeRef;
	private float Clip_Time;


	// Use this for initialization
	void Awake () {
		// Stores an absolute deadline: a 2s clip at time 5 gives 7.
		Clip_Time = ClipTimeRef.length + Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (Clip_Time < Time.time)
		{
			Object.Destroy (this.gameObject);
		}
	}
}
