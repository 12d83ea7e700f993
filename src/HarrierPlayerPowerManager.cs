/*
 * Keeps the player's harrier-stage power as a count mirrored by a power bar's X scale. Each
 * trigger hit costs one point, plays a hit sound and makes HarrierMoveMent tumble; the hit that
 * drops the count from 1 to 0 starts the player's death, then after one second enables the restart
 * and fade objects while OnGUI draws a full-screen crossbones texture.
 */
using UnityEngine;
using System.Collections;

public class HarrierPlayerPowerManager : MonoBehaviour {
	bool ShowCrossBones;
	
	public Texture2D CrossBones;
	
	public GameObject FadeIn;
	public GameObject Restartlevel;
	// Use this for initialization
	void Start () {
		PointSystem.pointSystem.ShowAndStart();
		PointSystem.pointSystem.HarrierStageOrNo = true;
		FadeIn.SetActive(false);
		Restartlevel.SetActive(false);
		
		AudioListener.volume = 1;
		Xscale = PowerBarTransform.localScale.x;
		PowerAmount = PowerAmountMax;
		// Bar width per point, e.g. a scale of 5 and a maximum of 10 gives 0.5, so ten hits shrink
		// the bar to zero.
		powerIncrement = Xscale/PowerAmount;
		
		
		
		
	}
	 void OnGUI() {
        if(ShowCrossBones){
		GUI.Box(new Rect(Screen.width,  Screen.height, Screen.width, Screen.height), "1");
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),CrossBones,ScaleMode.StretchToFill, true, 1.27f);
		}
       
    }
	
	public float PowerAmountMax = 10;
	private float PowerAmount ;
	public Transform PowerBarTransform;
	private float powerIncrement;
	private float Xscale;
	
	public AudioClip GetHit;
	public AudioClip DieAirSOund;
	void FixedUpdate(){
		
	}
	
	void OnTriggerEnter() {
		if(PowerAmount > 1.0f){
		LowerPower();
		HarrierMoveMent.harrierMoveMent.TumbleAnime();
		} else
		if(PowerAmount == 1.0f){
		LowerPower();
		audio.PlayOneShot(DieAirSOund, 0.3f);
		HarrierMoveMent.harrierMoveMent.StartCoroutine(HarrierMoveMent.harrierMoveMent.Die());
		StartCoroutine(DieActionCourse());
			}
		}
	void RaisePower () {
		
		if(PowerAmount < PowerAmountMax){
		Xscale =Xscale+ powerIncrement;	
		
		PowerBarTransform.localScale = new Vector3(Xscale ,PowerBarTransform.localScale.y, PowerBarTransform.localScale.z);
		PowerAmount++;
		}
		}
	void LowerPower () {
		PointSystem.pointSystem.PlayerHitPointDeduction();
		Xscale = Xscale - powerIncrement;
PowerBarTransform.localScale = new Vector3(Xscale ,PowerBarTransform.localScale.y, PowerBarTransform.localScale.z);
PowerAmount = PowerAmount - 1;
audio.PlayOneShot(GetHit, 0.3f);
		}
	
	
	IEnumerator DieActionCourse () {
		ShowCrossBones = true;
			yield return new WaitForSeconds(1);
			Restartlevel.SetActive(true);
			FadeIn.SetActive(true);
		
		}

}
