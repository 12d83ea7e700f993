using UnityEngine;

public class MinionShooter : MonoBehaviour {

	public GameObject MinionBullet;

	public Transform Minion_Muzzle;
	public float TimeBeforeFirstShot;
	public float Max_TimeBefore_Shot=1;
	public float Min_TimeBefore_Shot=3;
	/// <summary>
	/// Holds the absolute time of the next shot. Each shot sets it to now plus a random delay
	/// between Min_TimeBefore_Shot and Max_TimeBefore_Shot.
	/// </summary>
	float Shot_Time_Holder;


	// Use this for initialization
	void OnEnable () { 
	
	Shot_Time_Holder= TimeBeforeFirstShot + Time.time;
	 
	}
	// Update is called once per frame
	void Update () {
	
		//TIMER
	if(Time.time>Shot_Time_Holder){
	//set a new time
	Shot_Time_Holder =Random.Range (Min_TimeBefore_Shot, Max_TimeBefore_Shot)+ Time.time;
	
			
				
				// The bullet starts at Minion_Muzzle with this object's rotation.
				Instantiate( MinionBullet, Minion_Muzzle.position, transform.rotation);

	}//END IF TIME
	
	
	}//END OF UPDATE
	
	
}
