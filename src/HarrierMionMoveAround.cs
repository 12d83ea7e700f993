/*
 * Drifts a spawned enemy between waypoints held by the MinionSpawner singleton. OnEnable copies
 * the GoHere transforms from MinionSpawner.minionSpawner, so that instance must already be set.
 * Start picks a first target. After that, Update picks a new target every
 * TimeBefore_Switching_TransformTOLerp2 seconds and eases toward the current one each frame.
 */
using UnityEngine;

public class HarrierMionMoveAround : MonoBehaviour {
	

	/// <summary>
	/// Holds SmoothDamp's current speed between frames; SmoothDamp reads and writes it through ref.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	public float smoothTime = .3F;
	public float speed = 3f;

	Vector3 Go;

	public float TimeBefore_Switching_TransformTOLerp2=3;
	float Holder_TimeBefore_Switching_TransformTOLerp2;

	Transform target;

	Transform Holder_GoHere;

	Transform GoHere1;
	Transform GoHere2;
	Transform GoHere3;
	Transform GoHere4;
	Transform GoHere5;
	Transform GoHere6;
	Transform GoHere7;
	Transform GoHere8;
	Transform GoHere9;
	Transform GoHere10;

	/// <summary>
	/// OnEnable runs before Start, so the waypoints are already copied when this first pick reads
	/// them.
	/// </summary>
	void Start(){ 
	MoveTo();
	}
	
	void OnEnable(){
	
		// Detached, so the parent's movement no longer carries it.
		transform.parent=null;
		Holder_TimeBefore_Switching_TransformTOLerp2 = TimeBefore_Switching_TransformTOLerp2+ Time.time;

		GoHere1 = MinionSpawner.minionSpawner.GoHere1;
		GoHere2 = MinionSpawner.minionSpawner.GoHere2;
		GoHere3 = MinionSpawner.minionSpawner.GoHere3;
		GoHere4 = MinionSpawner.minionSpawner.GoHere4;
		GoHere5 = MinionSpawner.minionSpawner.GoHere5;
		GoHere6 = MinionSpawner.minionSpawner.GoHere6;
		GoHere7 = MinionSpawner.minionSpawner.GoHere7;
		GoHere8 = MinionSpawner.minionSpawner.GoHere8;
		GoHere9 = MinionSpawner.minionSpawner.GoHere9;
		GoHere10 = MinionSpawner.minionSpawner.GoHere10;
		
	
	}
	
	
	void Update () {
		// Reseeds the shared UnityEngine.Random from the system tick count, each frame, as the
		// spawners do, so the seed does not come from the sequence it restarts.
		Random.seed=System.Environment.TickCount;
			
		
		
		
		if(Holder_TimeBefore_Switching_TransformTOLerp2< Time.time){
		
		Holder_TimeBefore_Switching_TransformTOLerp2 = TimeBefore_Switching_TransformTOLerp2+ Time.time;
		
			MoveTo();

		}//end if
	
	
		// The damping time is smoothTime * speed, which is 0.3 * 3 = 0.9 seconds with the
		// defaults.
		transform.position = Vector3.SmoothDamp(transform.position, Go, ref velocity, smoothTime * speed);		
	}//END OF UPDATE



	void MoveTo(){
	
			// Integer Random.Range excludes 5, so the pick is among GoHere1 to GoHere4.
			switch (Random.Range(1, 5))
			{
			  case 1 :
			    Go = GoHere1.position; 
			    break;
			  case 2 :
			    Go = GoHere2.position; 
			    break;
			  case 3 :
			    Go = GoHere3.position; 
			    break;
			  case 4 :
			    Go = GoHere4.position; 
			    	break;
			  
			  case 5 :
			    Go = GoHere5.position;
			    	break;
			 
			  case 6 :
			    Go= GoHere6.position; 
			    break;
			   case 7 :
			    Go = GoHere7.position; 
			    	break;

			  case 8 :
			    Go = GoHere8.position;	
			    break;
			   case 9 :
			    Go = GoHere9.position; 
			    break;

			  case 10 :
			    Go = GoHere10.position;	
			    	break;

			  default :
			   break;

			}

}



}
