using UnityEngine;

public class TimeTilNextLevel : MonoBehaviour {


	public float TimeBeforeNextLevel = 800f;
	float TimeBeforeNextLevel_Holder;

	public string LevelToLoadNext;

	// Use this for initialization
	void Awake () {
	// The deadline counts from this object's Awake, so 800 means 800 seconds later.
	TimeBeforeNextLevel_Holder= TimeBeforeNextLevel + Time.time;


	}
	
	// Update is called once per frame
	void Update () {
	
	if(Time.time>TimeBeforeNextLevel_Holder){
	
	Application.LoadLevel (LevelToLoadNext);
	}



	}
}
