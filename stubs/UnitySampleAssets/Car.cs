// Stand-in for Unity's sample car assets: the fields the game's scripts read and set; the vehicle
// physics and the AI driving are not rebuilt.
using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		public float CurrentSteerAngle;
	}

	public class CarAIControl : MonoBehaviour
	{
		public Transform target;
	}

	public class Wheel : MonoBehaviour
	{
		public CarController car;
		public Transform wheelModel;
		public float suspensionSpringPos;
	}
}
