using UnityEngine;

public class SporeBehavior : MonoBehaviour {
	Transform target;
	
	public GameObject SporeDiePrefab;
		
	public float speed=5;
GameObject targetObject;
	
	float Zmover;
	float Xmover;

	// Use this for initialization
	void Start () {
	// A "Player" object must exist when Start runs.
	targetObject = GameObject.Find ("Player");
			target = targetObject.transform;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	float step = speed * Time.deltaTime;
    // Moves speed units per second and stops exactly on the player without overshooting.
    transform.position = Vector3.MoveTowards(transform.position, target.position, step);

	}//end of update
	
	/// <summary>
	/// Any trigger contact spawns the death effect and removes the spore.
	/// </summary>
	void OnTriggerEnter(){
	Instantiate(SporeDiePrefab, this.transform.position, Quaternion.identity );
	Destroy(gameObject);
	}
}//end of script
