/*
 * Shows a countdown of coins still to collect, a, as zero-padded four-digit text. CoinsCollection
 * calls ShowTheRemainingCoins on each pickup. Each call lowers a by one, except the call made when
 * a is 1, which leaves it at 1 and flags the level complete a second later.
 */
using UnityEngine;
using System.Collections;

public class CoinsController : MonoBehaviour {

	int i;
	public int a;
	public UnityEngine.UI.Text CoinsText ;

	public bool Selected;
	public bool AlreadyCalled;
	// Use this for initialization
	void Start () {
		if (a<10)
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text="000"+a.ToString();
		}
		else if (a<100)
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text="00"+a.ToString();
		}
		else if (a<1000)
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text="0"+a.ToString();
		}
		else 
		{
			CoinsText.GetComponent <UnityEngine.UI.Text>().text=a.ToString();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowTheRemainingCoins()
	{
		// Reached on the last needed pickup; for example, with a=3 the first two pickups take a to
		// 1 and the third lands here.
		if (a==1)
		{
			if (a<10)
			{
				CoinsText.GetComponent <UnityEngine.UI.Text>().text="000"+a.ToString();
			}
			else if (a<100)
			{
				CoinsText.GetComponent <UnityEngine.UI.Text>().text="00"+a.ToString();
			}
			else if (a<1000)
			{
				CoinsText.GetComponent <UnityEngine.UI.Text>().text="0"+a.ToString();
			}
			else 
			{
				CoinsText.GetComponent <UnityEngine.UI.Text>().text=a.ToString();
			}
			
			StartCoroutine("WaitCompletion");
		}
		
		else 
		{	
			a--;
			if (a<10)
				{
					CoinsText.GetComponent <UnityEngine.UI.Text>().text="000"+a.ToString();
				}
				else if (a<100)
				{
					CoinsText.GetComponent <UnityEngine.UI.Text>().text="00"+a.ToString();
				}
				else if (a<1000)
				{
					CoinsText.GetComponent <UnityEngine.UI.Text>().text="0"+a.ToString();
				}
				else 
				{
					CoinsText.GetComponent <UnityEngine.UI.Text>().text=a.ToString();
				}
		}
	}
	
	IEnumerator WaitCompletion()
	{
		// Waits a second before setting GamePlayValues.islevelCompleted, the same delay
		// CheckPointsOrderController uses.
		yield return new WaitForSeconds(1);
		GamePlayValues.islevelCompleted=true;
	}
	
}
