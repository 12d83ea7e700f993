using UnityEngine;

public class HarrierBossShooter : MonoBehaviour {
	
	
	public Transform Muzzle;
	private GameObject Next_Up_Object;
	public GameObject HarrierObject_1;
	public GameObject HarrierObject_2;
	public GameObject HarrierObject_3; 
	public GameObject HarrierObject_4;
	
	
	private float Holder_TimeBeforenextShot;
	
	private float Holder_LongBreakTime;
	private int FireCount;
	
	private int HowManyObjects = 4;
	private int HowManyTimesToFireInSpurt = 4; 
	//lower to make the spurts fast, Higher to make the better or calmer
	private float TimeBeforenextShot = 1.3f; //also, how long each spurt lasts
	//higher the calmer the attack. 
	private float LongBreakTime = 5.3f;
	
	private bool shootGate = true;
	// Use this for initialization
	void Awake () {
		// The first spurt waits LongBreakTime after the scene starts.
		Holder_LongBreakTime = LongBreakTime  + Time.time; 
	
	
	}

	void FixedUpdate () {
		
		// Each spurt fires 4 shots 1.3 s apart, then a 5.3 s break begins. From the start that
		// gives shots at 5.3, 6.6, 7.9 and 9.2 s, then the next spurt at about 14.5 s.
		if(FireCount >= HowManyTimesToFireInSpurt){
		
			Holder_LongBreakTime = LongBreakTime  + Time.time; 
			FireCount = 0;
		}
		
	if(Holder_LongBreakTime < Time.time && FireCount <= HowManyTimesToFireInSpurt){
		shootGate = true;
		}else{
			shootGate = false;
		}
		
	if(shootGate && Holder_TimeBeforenextShot < Time.time){
			FireShot();
		
			Holder_TimeBeforenextShot = TimeBeforenextShot + Time.time;
		FireCount = FireCount +1; 
		}
	}	
		
		

	
	
	
		
	
	public void FireShot(){

	
		// Reseeds from the system tick count before every pick.
		Random.seed = System.Environment.TickCount;
		//Random.Range excludes the max for ints, so add one to reach the last object
		int i = Random.Range(1,HowManyObjects + 1);

			switch(i){
		case 1:
			
			Next_Up_Object = HarrierObject_1;
		
			
			break;
		case 2: 
			
			Next_Up_Object = HarrierObject_2;
		
			
			break;
		case 3: 
			
			Next_Up_Object = HarrierObject_3;
		
			
			break;
		case 4: 
			
			Next_Up_Object = HarrierObject_4;
		
			
			break;
			
			}

		
		// Spawned at the muzzle with no rotation.
		Instantiate(Next_Up_Object, Muzzle.position, Quaternion.identity);
	
	}
}
