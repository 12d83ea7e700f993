using UnityEngine;

public class Arrow : MonoBehaviour {
	public GameObject ShipObject;
	public Renderer ArrowRenderer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The arrow shows and points at the ship only while no camera renders the ship.
		if (!ShipObject.renderer.isVisible )
		{
			Debug.Log(" ShipGoneeeeeeeeeeeeee " );
			ArrowRenderer.enabled = true;
			transform.LookAt(ShipObject.transform);
		}
		else
		{
			ArrowRenderer.enabled = false;
		}
	}
}
