/*
 * Shows the coin price of the vehicle currently picked in a UIVehicleSelection. While
 * LockImageActive is set, Update looks up the price from Script.CurrentlyActive every frame and
 * makes CoinsText count up or down toward it. While it is clear, the number, the label and the
 * icon are all blanked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnitySampleAssets.Vehicles.Car; 

//attach this script to vehicle selection text

public class RequiredCoinsScript : MonoBehaviour {

	public Text CoinsText;
	public float CurrentCoins;
	public int RequiredCoins;
	public bool LockImageActive; 
	public UIVehicleSelection Script;

	// Use this for initialization
	void Start () {
	
		// Price table by index: 0 costs 0, 1 costs 300, 2 costs 800, 3 costs 1200, 4 costs 1600
		// and 5 costs 2000. Any other index leaves RequiredCoins unchanged.
		if(Script.CurrentlyActive == 0)
		{
			RequiredCoins = 0;
		}
		else if(Script.CurrentlyActive == 1)
		{
			RequiredCoins = 300;
		}
		else if(Script.CurrentlyActive == 2)
		{
			RequiredCoins = 800;
		}
		else if(Script.CurrentlyActive == 3)
		{
			RequiredCoins = 1200;
		}
		else if(Script.CurrentlyActive == 4)
		{
			RequiredCoins = 1600;
		}
		else if(Script.CurrentlyActive == 5)
		{
			RequiredCoins = 2000;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		if(LockImageActive)
		{
			if(Script.CurrentlyActive == 0)
			{
				RequiredCoins = 0;
			}
			else if(Script.CurrentlyActive == 1)
			{
				RequiredCoins = 300;
			}
			else if(Script.CurrentlyActive == 2)
			{
				RequiredCoins = 800;
			}
			else if(Script.CurrentlyActive == 3)
			{
				RequiredCoins = 1200;
			}
			else if(Script.CurrentlyActive == 4)
			{
				RequiredCoins = 1600;
			}
			else if(Script.CurrentlyActive == 5)
			{
				RequiredCoins = 2000;
			}
		
			// CoinsText needs a child with a Text, and that child needs its own child with an
			// Image. If either is missing, this line throws.
			CoinsText.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = true;
			CoinsText.transform.GetChild(0).gameObject.GetComponent<Text>().text = "COINS";
			// The shown value moves 1000 coins a second. Going from 0 to 800 takes 0.8 s, and
			// switching to a cheaper vehicle counts down instead.
			CurrentCoins = Mathf.MoveTowards(CurrentCoins, RequiredCoins,Time.deltaTime *1000f);
			CoinsText.text = ((int)CurrentCoins).ToString();

		}
		else
		{
			// Resetting CurrentCoins makes the next price shown count up from zero.
			RequiredCoins = 0;
			CurrentCoins = 0;
			CoinsText.text  = string.Empty; 
			CoinsText.transform.GetChild(0).gameObject.GetComponent<Text>().text = string.Empty;
			CoinsText.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = false;
		}
	}
}
