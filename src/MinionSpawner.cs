/*
 * Every three seconds, while PointSystem reports game state 1 with its minion gate open, spawns
 * Next_Up_Object at one of five random spawn points and reports each spawn to PointSystem. It also
 * publishes itself as the static minionSpawner, so spawned movers can read its GoHere waypoints.
 */
using UnityEngine;

public class MinionSpawner : MonoBehaviour {
	public GameObject Next_Up_Object;
	//STATIC
	public static MinionSpawner minionSpawner;
	/// <summary>
	/// Starts at 0, so the first spawn comes on the first FixedUpdate that passes the state check.
	/// </summary>
	float Holder_TimeBeforenextSpawn;
	float TimeBeforenextSpawn =3f;
	
	public Transform Instanciate_Here_1;
	public Transform Instanciate_Here_2;
	public Transform Instanciate_Here_3;
	public Transform Instanciate_Here_4;
	public Transform Instanciate_Here_5;
	 public Transform GoHere1;
	public Transform GoHere2;
	public Transform GoHere3;
	public Transform GoHere4;
	public Transform GoHere5;
	public Transform GoHere6;
	public Transform GoHere7;
	public Transform GoHere8;
	public Transform GoHere9;
	public Transform GoHere10;
	
	
	

	Vector3 Go;
	


	void Awake(){
	// If several instances exist, the last one to wake wins.
	minionSpawner=this;
	}

	

	void FixedUpdate () {
		
		
			if(PointSystem.pointSystem.GameState==1 && PointSystem.pointSystem.MinionGateOpen){
			if(Holder_TimeBeforenextSpawn< Time.time){
			// CreateInNewSpace must run before Instantiate, because it writes the spawn position
			// into Go.
			CreateInNewSpace();
			Holder_TimeBeforenextSpawn =TimeBeforenextSpawn +Time.time;
   			 Instantiate(Next_Up_Object, Go, Quaternion.identity );
 				
 				//POINT SYSTEM
 					PointSystem.pointSystem.MinionSpawned(); 
			}//END OF TIME
			}///END OF GAMESTATE 1
		
		
	}//END OF UPDATE
	
	void CreateInNewSpace(){
		// Integer Random.Range excludes the upper bound, so this returns 1 to 5.
			switch (Random.Range(1, 6))
			{
			  case 1 :
			    Go=Instanciate_Here_1.position;
			    	break;
			  case 2 :
			    Go=Instanciate_Here_2.position;
			    	break;
			  case 3 :
			    Go=Instanciate_Here_3.position;
			    	break;
			  case 4 :
			   Go=Instanciate_Here_4.position;
			    	break;
			  
			  case 5 :
			    Go=Instanciate_Here_5.position;
			    	break;
			 
			  default :
			    break;

			}
	
	}//END OF METHOD
	
}
