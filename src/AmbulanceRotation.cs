/*
 * Spins the model about its vertical axis while no swipe touch is active; a model its
 * LockedBikeScript marks as locked hides the light, animates the lock button and does not spin.
 */
using UnityEngine;

public class AmbulanceRotation : MonoBehaviour {
	
	public UICameraSwipe SwipeScript;
	public GameObject DLight;
	public GameObject LockButton;
	
	bool Locked;
	void OnEnable () 
	{
		if (GetComponent <LockedBikeScript>()!=null && GetComponent <LockedBikeScript>().ThisBikeIsUnLocked==false)
		{
			DLight.SetActive(false);
			LockButton.SetActive(true);
			LockButton.animation.Play();
			Locked=true;
		}
		else{
			DLight.SetActive(true);
			LockButton.SetActive(false);
			Locked=false;}
	}
	
	void Update () {

		// Eases toward y 114 at 0.01 per frame, which takes 20 frames from the 114.2 set on
		// disable.
		transform.position=Vector3.MoveTowards(transform.position,new Vector3(transform.position.x,114,transform.position.z),0.01f);

		if (SwipeScript.StartTouching==false && Locked==false){
			transform.Rotate(0,0.1f,0);}
	}
	
	void OnDisable()
	{
		transform.position=new Vector3(transform.position.x,114.2f,transform.position.z);
	}
}
