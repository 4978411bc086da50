/*
 * Waits two seconds after start, using a coroutine, then loads the main menu scene.
 */
using UnityEngine;
using System.Collections;

public class UISplashScreen : MonoBehaviour {

	void Start () {
		StartCoroutine (NextScene (2f));
	}
	
	void Update () {
	}

	IEnumerator NextScene(float waitTime) {
		Debug.Log ("I am in this method");
		yield return new WaitForSeconds (waitTime);

		Application.LoadLevel ("UIMainMenu");
	}
}
