using UnityEngine;

public class ColorHandling : MonoBehaviour {

	// Use this for initialization
	void Start () {

	InvokeRepeating("ColorChange",1,1);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Cycles red, green, yellow each second; any other color switches to red first.
	/// </summary>
	void ColorChange()
	{
		if (gameObject.renderer.material.color==Color.red)
		{
			gameObject.renderer.material.color=Color.green;
		}
		else if (gameObject.renderer.material.color==Color.green)
		{
			gameObject.renderer.material.color=Color.yellow;
		}
		else 
		{
			gameObject.renderer.material.color=Color.red;
		}
	}
}
