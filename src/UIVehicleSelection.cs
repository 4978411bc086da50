/*
 * Shows one bike at a time from Bikes. Right and Left hide the current bike and show its
 * neighbour, with the index kept between 0 and 5. Next saves the choice unless LockButton is
 * showing.
 */
using UnityEngine;

public class UIVehicleSelection : MonoBehaviour {
	public GameObject[] Bikes;
	public AudioSource AS;
	public GameObject LockButton;
	public int CurrentlyActive = 0;
	void Start () {
		AdNetwork.showAdMobInterstitial();
		AudioListener.pause = false;
		AS.Play();
	}
	
	void Update () {
		Debug.Log (CurrentlyActive);
	}
	public void Right(){
		if (CurrentlyActive < 5){
			Bikes[CurrentlyActive].SetActive(false);
			CurrentlyActive++;
			Bikes[CurrentlyActive].SetActive(true);
		}
	}
	public void Left(){
		if(CurrentlyActive > 0){
			Bikes[CurrentlyActive].SetActive(false);
			CurrentlyActive--;
			Bikes[CurrentlyActive].SetActive(true);
		}
	}
	public void Next(){
		if (!LockButton.activeSelf) {
						// The saved index is one-based: index 2 is stored as Vehicle 3.
						PlayerPrefs.SetInt ("Vehicle", CurrentlyActive + 1);
			Application.LoadLevel("UIModeSelection");
				}
	}
}
