using UnityEngine;

public class CoinCollected : MonoBehaviour {
	
	public GameObject CoinSoundObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter() {
        // PointSystem.pointSystem must already be set when any coin is touched.
        PointSystem.pointSystem.CoinCollected();
		
		// The sound is a separate object, so it outlives the coin destroyed below.
		Instantiate(CoinSoundObject, transform.position, Quaternion.identity);
		Destroy(gameObject);
		
  }

}
