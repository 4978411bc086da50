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
            // Offset taken once in the car's frame, so the guard follows the wheel's position, the
            // car's heading and the steering but not the wheel's spin.
            offset = Quaternion.Inverse(wheel.car.transform.rotation)*(transform.position - wheel.wheelModel.transform.position);
        }

        private void Update()
        {
            transform.localRotation = originalRotation*Quaternion.Euler(0, wheel.car.CurrentSteerAngle, 0);
            transform.position = wheel.wheelModel.transform.position + wheel.car.transform.rotation*offset;
        }
    }
}
