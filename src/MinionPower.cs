using UnityEngine;

public class MinionPower : MonoBehaviour {


	public GameObject ExploFab;

	int PowerAmount=8;

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		
		if(PowerAmount<=0){
		Instantiate( ExploFab, this.transform.position, Quaternion.identity );
		//POINT SYSTEM
		 PointSystem.pointSystem.MinionKilled();
			Destroy(gameObject); 
		}
	
	
	}
	
	/// <summary>
	/// Any trigger contact removes one point, so the eighth hit brings PowerAmount to zero.
	/// </summary>
	void OnTriggerEnter(){
	PowerAmount=PowerAmount-1;
	}
}
