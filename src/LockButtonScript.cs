/*
 * Sets RequiredCoinsScript.LockImageActive to whether this button is enabled.
 */
using UnityEngine;

public class LockButtonScript : MonoBehaviour {

	public RequiredCoinsScript Script1;

	void OnEnable()
	{
		Script1.LockImageActive=true;
	}

	void OnDisable()
	{
		Script1.LockImageActive=false;
	}
}
