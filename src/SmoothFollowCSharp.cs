using UnityEngine;

public class SmoothFollowCSharp : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float value;
	private bool AlreadyCalled;
	public Transform[] Vehicles;

	
	// Place the script in the Camera-Control group in the component menu
	[AddComponentMenu("Camera-Control/Smooth Follow")]
	
	void Start() {
		
		// Without a target set in the inspector, Start never picks the active vehicle and
		// LateUpdate does nothing.
		if (!target)
			return;
		
		// Every check runs, so when several vehicles are active the one with the highest index
		// becomes the target.
		if(Vehicles[0].gameObject.activeSelf)
		{
			target = Vehicles[0].transform;
		}
		
		if(Vehicles[1].gameObject.activeSelf)
		{
			target = Vehicles[1].transform;
		}
		
		if(Vehicles[2].gameObject.activeSelf)
		{
			target = Vehicles[2].transform;
		}
		
		if(Vehicles[3].gameObject.activeSelf)
		{
			target = Vehicles[3].transform;
		}
		
		if(Vehicles[4].gameObject.activeSelf)
		{
			target = Vehicles[4].transform;
		}
		
		if(Vehicles[5].gameObject.activeSelf)
		{
			target = Vehicles[5].transform;
		}
	}
	
	void LateUpdate () {
		
		if (!target)
			return;
		
		// Height is clamped to 1..5 and distance to 3..7 every frame, overriding whatever is set
		// in the inspector.
		if (height < 1) {
			height = 1;
		}
		
		if (height > 5) {
			height = 5;
		}
		
		
		if(distance > 7)
		{
			distance = 7;
		}
		if(distance < 3)
		{
			distance = 3;
		}
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle + value, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// The offset uses only the damped yaw, never pitch or roll, so the camera stays level
		// behind the bike.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target
		transform.LookAt (target);
	}
	
}
