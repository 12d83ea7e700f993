using UnityEngine;

public class OnTriggerDie : MonoBehaviour {
	public GameObject ExploFab; 
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any trigger contact spawns the explosion at this spot, then removes this object.
	/// </summary>
	void OnTriggerEnter() {
		Instantiate(ExploFab, transform.position, Quaternion.identity);
		Destroy(gameObject);
		
	}

}
