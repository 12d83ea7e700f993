using UnityEngine;

public class MinionBullet_Harrier : MonoBehaviour {

   public float followSpeed;
   private GameObject player; 
   private Transform Player;
   //add this value
	public float speedForward=10;
   

	// Use this for initialization
	void Awake () { 

		// An object named "Player" must exist when the bullet is created.
		player = GameObject.Find("Player"); 
		Player = player.transform; 
		 
	}
	
	// Update is called once per frame
	void Update () {

   	// x and y home in at followSpeed units per second, while z advances speedForward each frame.
   	float transformHoriz=Mathf.MoveTowards(transform.position.x, Player.position.x, followSpeed*Time.deltaTime);
    float transformVert=Mathf.MoveTowards(transform.position.y, Player.position.y, followSpeed*Time.deltaTime);
    //move forward at the same time (needed to add a float value)
    transform.position= new Vector3(transformHoriz, transformVert, transform.position.z+speedForward);
  
	}//end of update
	
}//END SCRIPT
