/*
 * A checkpoint. When an object whose root is tagged Bike first enters it, it lowers the shared
 * remaining count, adds 5 to the saved TotalCoins and refreshes both counters. It then shrinks
 * itself and deactivates.
 */
using UnityEngine;

public class CheckPointScript : MonoBehaviour {

	bool ReducingScale ;
	public UnityEngine.UI.Text CheckPoint ;

	void Start () {

		CheckPoint.text=TotalCheckpoints.TotalCheckPoints.ToString();
	}

	bool Triggered;
	
	// Update is called once per frame
	void Update () 
	{
		// Shrinks by 0.1 per frame on each axis, so from a scale of 1 it is disabled after about
		// ten frames; that deactivation lets CheckPointsOrderController switch on the next
		// checkpoint.
		if (ReducingScale && transform.localScale.x>0)
		{
			transform.localScale=new Vector3(transform.localScale.x-0.1f,transform.localScale.y-0.1f,transform.localScale.z-0.1f);
		}
		else {
			if (transform.localScale.x<=0){
				gameObject.SetActive(false);
			}
		}
	}
	
	
	void OnTriggerEnter(Collider collider)
	{
		if (collider.transform.root.tag=="Bike")
		{
			if (!Triggered)
			{
				// Triggered stops a second collider of the same bike from counting the checkpoint
				// twice.
				Triggered=true;
				TotalCheckpoints.TotalCheckPoints--;
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+5);
				int a=PlayerPrefs.GetInt("TotalCoins");
				// Zero-pads to four digits, e.g. 45 shows "0045"; 1000 or more shows unpadded.
				if (a<10)
				{
					GameObject.FindGameObjectWithTag("CheckPointText").GetComponent <UnityEngine.UI.Text>().text="000"+a.ToString();
				}
				else if (a<100)
				{
					GameObject.FindGameObjectWithTag("CheckPointText").GetComponent <UnityEngine.UI.Text>().text="00"+a.ToString();
				}
				else if (a<1000)
				{
					GameObject.FindGameObjectWithTag("CheckPointText").GetComponent <UnityEngine.UI.Text>().text="0"+a.ToString();
				}
				else
				{
					GameObject.FindGameObjectWithTag("CheckPointText").GetComponent <UnityEngine.UI.Text>().text=a.ToString();
				}
				CheckPoint.text=TotalCheckpoints.TotalCheckPoints.ToString();

				ReducingScale=true;
			}
		}	
	}
}
