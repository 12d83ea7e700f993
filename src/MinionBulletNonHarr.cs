using UnityEngine;

public class MinionBulletNonHarr : MonoBehaviour {

   
   private GameObject player; 
   private Transform Player;
   
   
   float speed=10;
   

	// Use this for initialization
	void Awake () { 
	}
	
	// Update is called once per frame
	void Update () {
	  
		//move forward at the same time (needed to add a float value)
	float transformX= transform.localPosition.x;
	// Adds speed to local y every frame, not every second, so the bullet's speed depends on the
	// frame rate.
	float transformY= transform.localPosition.y + speed;
	float transformZ= transform.localPosition.z;
	
	
	transform.localPosition = new Vector3( transformX, transformY, transformZ);
	
	}//end of update
	
}//END SCRIPT
