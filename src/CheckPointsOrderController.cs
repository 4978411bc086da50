/*
 * Runs checkpoints in order. Its children are the checkpoints, their count seeds the shared
 * remaining total, and only the first is switched on at start. Each time the current child
 * deactivates, Update switches on the next one. Completion marks the level finished one second
 * later.
 */
using UnityEngine;
using System.Collections;

public class CheckPointsOrderController : MonoBehaviour {

	int i;
	public UnityEngine.UI.Text checkpointtext;
	void Start () {
		TotalCheckpoints.TotalCheckPoints=transform.childCount;

		if (transform.childCount<10)
		{checkpointtext.text="000"+transform.childCount;}
		else if (transform.childCount<100)
		{checkpointtext.text="00"+transform.childCount;}
		
		transform.GetChild(0).gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (transform.GetChild(i).gameObject.activeSelf==false)
		{
			if (i<transform.childCount-1)
			{
				i++;
				transform.GetChild(i).gameObject.SetActive(true);
			}
		}
	}
	
	public void Completion()
	{StartCoroutine("CompletionDelay");}
	
	IEnumerator CompletionDelay () { 
		yield return new WaitForSeconds(1);
		GamePlayValues.islevelCompleted=true;
	}
}
