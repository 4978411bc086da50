/*
 * Brings a hoMove-driven object to a halt while Stop is set. When it hits something whose root is
 * tagged Bike, it calls Crashed on that collider's Player child.
 */
using UnityEngine;
using UnityEngine.UI;
	
public class TrafficHandling : MonoBehaviour {

	hoMove HM;
	public bool Stop;
	float speed;

	// Use this for initialization
	void Start () 
	{
		HM = this.GetComponent<hoMove> ();
		speed = HM.speed;
	}

	// Update is called once per frame
	void Update () 
	{
		if(Stop)
		{	
			// Each frame closes part of the remaining gap to zero, so the speed keeps falling but
			// never becomes exactly zero.
			speed = Mathf.Lerp(speed,0,Time.deltaTime);
			HM.ChangeSpeed(speed);
		}

	}
	
	void OnCollisionEnter(Collision collision)
	{
		Debug.Log(collision.collider.transform.root.tag);
		if(collision.collider.transform.root.tag == "Bike")
		{	
			if(collision.collider.transform.FindChild("Player"))
			{
				collision.collider.transform.FindChild("Player").GetComponent<BikeAnimation>().Crashed();
			}
			
			
		}
	}
}
