using UnityEngine;

public class FailureChecking : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDisable()
	{
		// Disabling this object makes the root's order controller flag completion.
		transform.root.GetComponent <CheckPointsOrderController>().Completion();
	}
}
