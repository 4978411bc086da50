/*
 * Drives a SmoothFollowCSharp camera from touch input: one finger orbits it and raises it, and two
 * fingers pinch to change its distance.
 */
using UnityEngine;


public class CameraSwipe : MonoBehaviour {

	void Start () {
		
	}
	
	public float LastDistance;


	void Update () 
	{
		if (Input.touchCount==1)
		{
		GetComponent <SmoothFollowCSharp>		().value+=(Input.GetTouch(0).deltaPosition.x*Time.deltaTime*100)/10;
		GetComponent <SmoothFollowCSharp>		().height+=(Input.GetTouch(0).deltaPosition.y*Time.deltaTime*100)/100;
		}
		
		if (Input.touchCount==2)
		{
			if (Input.GetTouch(0).phase==TouchPhase.Began || Input.GetTouch(1).phase==TouchPhase.Began)
			{
				// LastDistance is set only here. On each frame that both fingers move, distance
				// therefore grows by the spread from this baseline divided by 3000; for example,
				// 300 pixels wider adds 0.1 per frame.
				LastDistance=Vector2.Distance((Input.GetTouch(0).position),(Input.GetTouch(1).position));
				Debug.Log("I HaveBegan");
			}
		}
		if (Input.touchCount==2)
		{
			if (Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				if (Input.GetTouch(1).phase==TouchPhase.Moved)
				{
					GetComponent <SmoothFollowCSharp>().distance+=(Vector2.Distance((Input.GetTouch(0).position),(Input.GetTouch(1).position))-LastDistance)/3000f;

				}
			}
		}
		
	}
}
