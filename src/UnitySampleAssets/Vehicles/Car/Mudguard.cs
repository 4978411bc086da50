using UnityEngine;

namespace UnitySampleAssets.Vehicles.Car
{
    public class Mudguard : MonoBehaviour
    {
        public Wheel wheel;
        Quaternion originalRotation;
        Vector3 offset;

        private void Start()
        {
            originalRotation = transform.localRotation;
            // Offset taken once, so the guard follows the wheel's position and steering but not
            // its spin.
            offset = transform.position - wheel.wheelModel.transform.position;
        }

        private void Update()
        {
            transform.localRotation = originalRotation*Quaternion.Euler(0, wheel.car.CurrentSteerAngle, 0);
            transform.position = wheel.wheelModel.transform.position + offset;
        }
    }
}
