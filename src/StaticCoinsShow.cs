using UnityEngine;
using UnityEngine.UI;
	
public class StaticCoinsShow : MonoBehaviour {

	void OnEnable()
	{
		// Pads the total to four digits, so 7 shows as "0007". Totals of 1000 or more show
		// unpadded.
		if(PlayerPrefs.GetInt("TotalCoins") < 10)
		{
			this.GetComponent<Text>().text = "000"+PlayerPrefs.GetInt("TotalCoins").ToString();
		}
		else if(PlayerPrefs.GetInt("TotalCoins") < 100)
		{
			this.GetComponent<Text>().text = "00"+PlayerPrefs.GetInt("TotalCoins").ToString();
		}
		else if(PlayerPrefs.GetInt("TotalCoins") < 1000)
		{
			this.GetComponent<Text>().text = "0"+PlayerPrefs.GetInt("TotalCoins").ToString();
		}
		else
		{
			this.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalCoins").ToString() ;
		}

	}

	void Update () {
	
	}
	
}
