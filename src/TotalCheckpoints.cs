/*
 * Copies the inspector count into a static counter shared by all instances. When that counter
 * reads zero, the level is marked complete after one second.
 */
using UnityEngine;
using System.Collections;

public class TotalCheckpoints : MonoBehaviour {

	public int totalcheckpoints;
	public static int TotalCheckPoints;

	void Awake()
	{
		TotalCheckPoints = totalcheckpoints;
	}

	void Update () {

		if(TotalCheckPoints == 0)
		{
			StartCoroutine("WaitForCompletion");
		}
	
	}

	IEnumerator WaitForCompletion()
	{
		yield return new WaitForSeconds(1);
		GamePlayValues.islevelCompleted = true;
	}
}
