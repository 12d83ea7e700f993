using UnityEngine;

public class BlobShadow : MonoBehaviour {
	public Transform target;
	/// <summary>
	/// Holds the last instance started; the harrier's death removes the shadow through it.
	/// </summary>
	public static BlobShadow blobShadow;
	// Use this for initialization
	void Start () {
		
	
		blobShadow = this;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Follows only the target's x.
		transform.position = new Vector3(target.position.x, transform.position.y, transform.position.z);
	
	}
	
	public void Die(){
		
		Destroy(gameObject);
	}

}
