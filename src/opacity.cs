using UnityEngine;

public class opacity : MonoBehaviour {

	void OnEnable()
	{
		// Applies 60% alpha each time the object is enabled.
		this.GetComponent<CanvasRenderer>().SetAlpha(0.6f);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
