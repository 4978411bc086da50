using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnitySampleAssets.Vehicles.Car; 

public class SwipeEnableDisable : MonoBehaviour {

	public CameraSwipe Swipe; //Enable or disable
	public GameObject Panel; // This panel will be active to scroll 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Toggles the panel and the swipe together, so swiping only works while the panel is shown.
	/// </summary>
	public void EnableDisable()
	{
		if(Panel.activeSelf)
		{	
			Panel.SetActive(false);
			Swipe.enabled = false;
		}
		else 
		{
			Panel.SetActive(true);
			Swipe.enabled = true;
		}
	}
	
}
