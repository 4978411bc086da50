using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnitySampleAssets.Vehicles.Car; 

//Attach this script to background objects
public class SelectedBikeController : MonoBehaviour {

	public GameObject[] Bikes;

	// Use this for initialization
	void Awake () {

		AudioListener.pause = false; // This code will enable your audio

		// The stored vehicle number is 1-based, so 1 activates Bikes[0]. 0, the value when nothing
		// is saved, activates no bike.
		int BikeNumber = PlayerPrefs.GetInt("Vehicle");

		if(BikeNumber == 1)
		{
			Bikes[0].SetActive(true);
		}
		else if(BikeNumber == 2)
		{
			Bikes[1].SetActive(true);
		}
		else if(BikeNumber == 3)
		{
			Bikes[2].SetActive(true);
		}
		else if(BikeNumber == 4)
		{
			Bikes[3].SetActive(true);
		}
		else if(BikeNumber == 5)
		{
			Bikes[4].SetActive(true);
		}
		else if(BikeNumber == 6)
		{
			Bikes[5].SetActive(true);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
