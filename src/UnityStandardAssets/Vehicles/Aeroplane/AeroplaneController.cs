using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    /// <summary>
    /// Flies the plane from the inputs that AeroplaneUserControl2Axis hands to Move. The roll and
    /// pitch angles, in radians, turn at the rate of their inputs each second, and the throttle moves
    /// with its input and stays between 0 and 1.
    /// </summary>
    public class AeroplaneController : MonoBehaviour
    {
        public float RollAngle { get; private set; }
        public float PitchAngle { get; private set; }
        public float Throttle { get; private set; }


        public void Move(float rollInput, float pitchInput, float yawInput, float throttleInput, bool airBrakes)
        {
            RollAngle += rollInput * Time.deltaTime;
            PitchAngle += pitchInput * Time.deltaTime;
            Throttle = Mathf.Clamp(Throttle + throttleInput * Time.deltaTime, 0, 1);
        }
    }
}
