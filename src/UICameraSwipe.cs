using UnityEngine;

public class UICameraSwipe : MonoBehaviour {

	public Transform[] Vehicle;
	float rotation;
	public bool StartTouching;
	bool FirstTime = true;

	void Start()
	{

	}

	// Update is called once per frame
	void Update () {

		if(Input.touchCount > 0)
		{
			StartTouching = true;
		}
		else
		{
			StartTouching = false;
			// Releasing all touches resets FirstTime, so the next touch starts from vehicle 0's
			// current yaw and does not jump.
			FirstTime = true;
		}

		if(Input.touchCount > 0)
		{
			if(FirstTime)
			{
				Debug.Log("hello");
				rotation = Vehicle[0].eulerAngles.y;
				Debug.Log(rotation);
			}
			FirstTime = false;
			// Only the first touch drives rotation, once a frame however many fingers are down.
			rotation += -Input.GetTouch(0).deltaPosition.x *Time.deltaTime *100/10;
			// All six vehicles share one yaw, so the array needs at least six entries.
			Vehicle[0].eulerAngles = new Vector3(0,rotation,0);
			Vehicle[1].eulerAngles = new Vector3(0,rotation,0);
			Vehicle[2].eulerAngles = new Vector3(0,rotation,0);
			Vehicle[3].eulerAngles = new Vector3(0,rotation,0);
			Vehicle[4].eulerAngles = new Vector3(0,rotation,0);
			Vehicle[5].eulerAngles = new Vector3(0,rotation,0);
		}
	
	}
}
