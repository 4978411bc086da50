/*
 * Keeps this object above the first active vehicle of six by copying that vehicle's x and z every
 * frame. The object's own height is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnitySampleAssets.Vehicles.Car; 
	
public class TransformGetter : MonoBehaviour {

	/// <summary>
	/// Transforms of the vehicle 1 to 6...Using for Tutorial...Attach this script to directional light.
	/// </summary>
	public Transform Vehicle1;
	/// <summary>
	/// Every field checked before the active vehicle must be assigned, because reading gameObject
	/// on an empty one throws.
	/// </summary>
	public Transform Vehicle2;
	public Transform Vehicle3;
	public Transform Vehicle4;
	public Transform Vehicle5;
	public Transform Vehicle6;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// The order of checks sets the priority. If several vehicles are active, the
		// lowest-numbered one is followed. If none is active, the position is left as it is.
		if(Vehicle1.gameObject.activeSelf)
		{
			this.transform.position = new Vector3(Vehicle1.position.x, this.transform.position.y, Vehicle1.position.z); 
		}
		else if(Vehicle2.gameObject.activeSelf)
		{
			this.transform.position = new Vector3(Vehicle2.position.x, this.transform.position.y, Vehicle2.position.z); 
		}
		else if(Vehicle3.gameObject.activeSelf)
		{
			this.transform.position = new Vector3(Vehicle3.position.x, this.transform.position.y, Vehicle3.position.z); 
		}
		else if(Vehicle4.gameObject.activeSelf)
		{
			this.transform.position = new Vector3(Vehicle4.position.x, this.transform.position.y, Vehicle4.position.z); 
		}
		else if(Vehicle5.gameObject.activeSelf)
		{
			this.transform.position = new Vector3(Vehicle5.position.x, this.transform.position.y, Vehicle5.position.z); 
		}
		else if(Vehicle6.gameObject.activeSelf)
		{
			this.transform.position = new Vector3(Vehicle6.position.x, this.transform.position.y, Vehicle6.position.z); 
		}
	}
}
