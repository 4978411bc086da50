/*
 * Checks every second whether the trail has been detached from its parent. Once it has, it waits
 * persistTime, fades its material alpha to zero over fadeDuration and then destroys itself.
 */
using UnityEngine;
using System.Collections;

namespace UnitySampleAssets.Vehicles.Car
{
    public class SkidTrail : MonoBehaviour
    {
        [SerializeField]
        private float persistTime;
        [SerializeField]
        private float fadeDuration;
        private float startAlpha;

        private IEnumerator Start()
        {
            while (true)
            {
                yield return new WaitForSeconds(1);
                if (transform.parent == null)
                {
                    var startCol = renderer.material.color;
                    yield return new WaitForSeconds(persistTime);
                    float t = Time.time;
                    while (Time.time < t + fadeDuration)
                    {
                        // i runs from 0 to 1 over the fade; for example, halfway through a
                        // 2-second fade the alpha is scaled by 0.5.
                        float i = Mathf.InverseLerp(t, t + fadeDuration, Time.time);
                        renderer.material.color = startCol*new Color(1, 1, 1, 1 - i);
                        yield return null;
                    }
                    Destroy(gameObject);
                }
            }
        }
    }
}
