using UnityEngine;
using System.Collections;
using UnitySampleAssets.Vehicles.Car;
public class WP : MonoBehaviour 
{
	public GameObject Path; //Drag and drop waypoint path
	public GameObject Car; //bike
	public Transform currentposition;//Target transform
	public CarAIControl Script;
	public CarController ControlScript;
	public int i; //waypoint index
	private int TotalChild;
	public bool forward = true;
	public bool reverse;
	private float steer =1f;
	public bool firstchange = true;
	private RaycastHit hit;
	public GameObject raycastobject;
	private bool AlreadyStart;
	public int counter;
	
	// Use this for initialization
	void Start () 
	{
		ControlScript.enabled = true;
		TotalChild = Path.transform.childCount;
		currentposition = Path.transform.GetChild(i);
		Script.target = currentposition;
	}
	// Update is called once per frame
	 void Update () 
	{
		// Within 4 units the target moves to child i and i then increases, so the target is always
		// the child just before the new index.
		if(Vector3.Distance(Car.transform.position,currentposition.position) < 4f &&  i < Path.transform.childCount) 
		{
			//Changing target
			currentposition = Path.transform.GetChild(i).transform ;
			i++;
		}
		
		else if(i == Path.transform.childCount && Vector3.Distance(Car.transform.position,currentposition.position) < 4f) 
		{
			//At the end of a route to come back again to the first waypoint
			i=0;
			currentposition = Path.transform.GetChild(i).transform ;
		}

		Script.target = currentposition;
		
	}	
	void OnCollisionEnter(Collision collision)
	{
		// A collision turns the AI off and sends it back along the path, once at a time.
		if(!AlreadyStart)
		{
			AlreadyStart = true;
			Script.enabled = false;
			ControlScript.enabled = false;
			StartCoroutine("Reverse");
		}
	}
	IEnumerator Reverse() 
    {
        // Waits 8 seconds before turning the AI and controller back on.
        yield return new WaitForSeconds(8);
		Script.enabled = true;
		ControlScript.enabled = true;
		TotalChild = Path.transform.childCount;
		// TotalChild becomes the last valid child index.
		TotalChild--;
		
		if(forward)
		{
			// Steps back 5 waypoints. Going below 0 wraps to 5 before the last, so with 20
			// children an index of 2 becomes 14.
			i = i - 5;
			if(i < 0)
			{
				i = TotalChild - 5;
			}
			currentposition = Path.transform.GetChild(i);
		}	

		if(reverse)
		{
			// Steps ahead 5 waypoints. Going past the last index wraps to 5.
			i = i + 5;
			if(i > TotalChild)
			{
				i = 5;
			}
			currentposition = Path.transform.GetChild(i);
		}
		AlreadyStart = false;
    }

}
