/*
 * Animates three UI bars so that each one's x scale moves toward its target value at half a unit
 * per second, with y fixed at 2 and z at 1.
 */
using UnityEngine;

public class BarScale : MonoBehaviour {

	public RectTransform Pick;
	public RectTransform Brakes;
	public RectTransform Power;
	
	public float MyPick;
	public float MyBrake;
	public float MyPower;
	
	void OnEnable () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	Pick.localScale=new Vector3(Mathf.MoveTowards(Pick.localScale.x,MyPick,Time.deltaTime/2),2,1);
	Brakes.localScale=new Vector3(Mathf.MoveTowards(Brakes.localScale.x,MyBrake,Time.deltaTime/2),2,1);
	Power.localScale=new Vector3(Mathf.MoveTowards(Power.localScale.x,MyPower,Time.deltaTime/2),2,1);
	}
}
