/*
 * Runs a timing minigame: Start places Point at one of four random spots and gives the mover a
 * random speed, and Update bounces Mover1 between Mover1_A and Mover1_B. Pressing A stops the
 * mover; the next press restarts it and, if Point is within Switch_Distance of this object, stops
 * it for good and turns on the light.
 */
using UnityEngine;

public class PingPongPrefab : MonoBehaviour {

	public Transform Point_place_1;
	public Transform Point_place_2;
	public Transform Point_place_3;
	public Transform Point_place_4;
	
	// Use this for initialization
	void Start () {
		// With int bounds Random.Range excludes the maximum, so 1 to 5 picks 1, 2, 3 or 4.
		int i = Random.Range(1,5);
		
		switch(i){
		case 1:
			Point.position = Point_place_1.position;
			
			
			break;
		case 2:
			Point.position = Point_place_2.position;
			
			
			break;
		case 3:
			Point.position = Point_place_3.position;
			
			
			break;
		case 4:
			Point.position = Point_place_4.position;
			
			
			break;
		}
		
		
		EwCoolLight.SetActive(false);
				target = Mover1_A.position;
		MoverSpeed = Random.Range(MoverSpeed_Min, MoverSpeed_Max);
	}
	
	public Transform Mover1;
			public Transform Mover1_A;
		public Transform Mover1_B;
	float MoverSpeed;
	private float MoverSpeed_Min = 8.0f;
	private float MoverSpeed_Max = 17.0f;
	
	
		bool MoveOrNo = true; 
		public float Switch_Distance;
		public Transform Point;
		private float Button_RelaxTime_Holder = 0.0f;
		public float Button_RelaxTime = 0.7f;
		
		private bool Touching;
		public GameObject EwCoolLight;
		private Vector3 target;
		
	// Update is called once per frame
	void Update () {
		
		
	

		
		if(MoveOrNo && !Touching){
		if(Mover1.position == Mover1_B.position){
		target = Mover1_A.position;

		}
		if(Mover1.position == Mover1_A.position){
		target = Mover1_B.position;
	
	
		}
		// MoverSpeed is a step per frame, not scaled by frame time; MoveTowards lands exactly on
		// the target when closer than one step, which lets the equality checks above flip
		// direction.
		Mover1.position = Vector3.MoveTowards(Mover1.position, target, MoverSpeed);
		}
		
		
		
		if(CFInput.GetButtonDown("A") &&  Time.time > Button_RelaxTime_Holder){
		

   
		if(MoveOrNo == false){
		MoveOrNo = true;	
			
			
		float PointDistance = Vector3.Distance(Point.position, transform.position);
		
		
		if(PointDistance < Switch_Distance){
			// Once Touching is set, nothing in this script moves the mover again.
			Touching = true;
			EwCoolLight.SetActive(true);
			
			
		}
		
	}
		else{
			
		MoveOrNo = false;
	}
	}
	
	}
}
