// Stand-in for the waypoint mover the traffic drives with: it keeps the speed it is given.
using UnityEngine;

public class hoMove : MonoBehaviour {

	public float speed;

	public void ChangeSpeed(float value)
	{
		speed = value;
	}
}
