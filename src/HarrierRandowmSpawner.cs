/*
 * Spawns enemy prefabs at random x positions on a timer, while horizontal input shifts the
 * spawner. Start places two move spots 40 units either side of the spawner. Each FixedUpdate snaps
 * the spawner's x to a spot or to the player's x, then spawns when
 * PointSystem.pointSystem.GameState allows. State 1 spawns only HarrierObject_2; state 3 picks one
 * of five prefabs each time.
 */
using UnityEngine;

public class HarrierRandowmSpawner : MonoBehaviour {

  
	
	public Transform moveLeftSpot;
	public Transform moveRightSpot;
	GameObject Player;
	public Transform Xmin;
	public Transform Xmax;
	/// <summary>
	/// With the spawner at x = 0, moveLeftSpot lands at x = 40 and moveRightSpot at x = -40.
	/// </summary>
	float maxDistance=40;
	float Holder_TimeBeforenextSpawn;
	public float TimeBeforenextSpawn =0.5f;
	 public GameObject HarrierObject_1;
	 public GameObject HarrierObject_2;
	 public GameObject HarrierObject_3;
	 public GameObject HarrierObject_4;
	public GameObject HarrierObject_5;
	 GameObject Next_Up_Object;
	int HowManyObjects=6;
	
	void Start(){
	Player=GameObject.Find ("Player");
	Holder_TimeBeforenextSpawn =TimeBeforenextSpawn +Time.time;
	
	moveLeftSpot.position=new Vector3(transform.position.x+maxDistance, moveLeftSpot.transform.position.y, moveLeftSpot.transform.position.z);
	
	moveRightSpot.position=new Vector3(transform.position.x-maxDistance, moveLeftSpot.transform.position.y, moveLeftSpot.transform.position.z);
	
	}
	
	void FixedUpdate () {
	
	//RELATIVE MOVEMENT CODE
	float moveHorizontal = Input.GetAxisRaw ("Horizontal");
	
	
		// Positive input snaps x to moveRightSpot, negative to moveLeftSpot, and no input snaps to
		// the player's x; the spawner jumps rather than glides.
		if(moveHorizontal>0){
		transform.position = new Vector3(moveRightSpot.position.x, transform.position.y, transform.position.z);
		}
		else if(moveHorizontal<0){
		transform.position = new Vector3(moveLeftSpot.position.x, transform.position.y, transform.position.z);

		}else{
		transform.position = new Vector3(Player.transform.position.x, transform.position.y, transform.position.z);

		}
		
		
		if(PointSystem.pointSystem.GameState==1){
			if(Holder_TimeBeforenextSpawn< Time.time){
			Holder_TimeBeforenextSpawn = TimeBeforenextSpawn +Time.time;
   			// Float Random.Range picks any x between the bounds; y and z come from the spawner.
   			Instantiate(HarrierObject_2, new Vector3 (Random.Range(Xmin.position.x, Xmax.position.x),transform.position.y, transform.position.z), Quaternion.identity );
 				
			}//end if time
		}//end if 1
		else if(PointSystem.pointSystem.GameState==3){
			if(Holder_TimeBeforenextSpawn< Time.time){
			Random.seed= System.Environment.TickCount;
			// Integer Random.Range excludes HowManyObjects, so 6 yields 1 to 5, one case per
			// prefab.
			int RandMinionID=Random.Range(1, HowManyObjects); 

			 switch (RandMinionID)
			{
			  case 1 :
			    Next_Up_Object=HarrierObject_1;
			    break;
			  case 2 :
			    Next_Up_Object=HarrierObject_2;
			    break;
			  case 3 :
			    Next_Up_Object=HarrierObject_3;
			    break;
			  case 4 :
			    Next_Up_Object=HarrierObject_4;
			    break;
			  
			  case 5 :
			    Next_Up_Object=HarrierObject_5;
			    break;
			 
			  default :
			    break;
			}
			Holder_TimeBeforenextSpawn = TimeBeforenextSpawn +Time.time;
   			 Instantiate(Next_Up_Object, new Vector3 (Random.Range(Xmin.position.x, Xmax.position.x),transform.position.y, transform.position.z), Quaternion.identity );
 				
			}//end if time
		
		
		}//end if 3
		
		
	}//END OF UPDATE






}
