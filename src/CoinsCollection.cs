/*
 * A single pickup coin. When an object whose root is tagged Bike enters it, it plays a sound,
 * counts itself in its parent's CoinsRespawning and adds one to the saved TotalCoins. It then
 * flies to Target and deactivates on arrival. If the CoinsText object carries a CoinsController,
 * that controller's countdown is refreshed instead of the total.
 */
using UnityEngine;

public class CoinsCollection : MonoBehaviour {

	public Transform Target;
	
	bool MovementBegan;
	
	Vector3 StartingLocalPosition;
	
	/// <summary>
	/// Public because CoinsRespawning clears it when respawning; OnEnable leaves it set.
	/// </summary>
	public bool Triggered;

	public GameObject CoinsText;
	// Use this for initialization
	void Awake () {

		CoinsText=GameObject.FindGameObjectWithTag("CoinsText");
		TotalCoinsShow(PlayerPrefs.GetInt("TotalCoins"));

		// Captured once so that OnEnable can put a respawned coin back where it began.
		StartingLocalPosition=transform.localPosition;

		animation.Play();
	}
	
	void OnEnable () {
		
		transform.localPosition=StartingLocalPosition;
		MovementBegan=false;
		animation.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (MovementBegan)
		{
			// Moves 0.5 units per frame, not per second, so the flight speed depends on the frame
			// rate.
			transform.position=Vector3.MoveTowards(transform.position,Target.position,0.5f);
		}
		if (Vector3.Distance(transform.position,Target.position)<0.1f)
		{
			MovementBegan=false;
			gameObject.SetActive(false);
		}
		
	
		}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.transform.root.tag=="Bike")
		{
			if (Triggered==false)
			{
				Triggered=true;
				gameObject.GetComponent <AudioSource>().Play();
				MovementBegan=true;
				animation.Stop();
				transform.parent.gameObject.GetComponent <CoinsRespawning>().CoinsGot++;
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+1);
				if (GameObject.FindGameObjectWithTag("CoinsText").GetComponent <CoinsController>()!=null)
				{
					GameObject.FindGameObjectWithTag("CoinsText").GetComponent <CoinsController>().ShowTheRemainingCoins();
				}
				else 
					TotalCoinsShow(PlayerPrefs.GetInt("TotalCoins"));

			}
		}
	}
	

	
	void TotalCoinsShow(int totalcoins) {
		if (totalcoins<10)
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text="000"+totalcoins.ToString();
		}
		else if (totalcoins<100)
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text="00"+totalcoins.ToString();
		}
		else if (totalcoins <1000)
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text="0"+totalcoins.ToString();
		}
		else 
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text=totalcoins.ToString();
		}
	}
}
