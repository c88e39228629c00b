using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    /// <summary>
    /// Awake relies on this controller being present.
    /// </summary>
    [RequireComponent(typeof(AeroplaneController))]
    public class AeroplaneUserControl2Axis : MonoBehaviour
    {
        public UILabel accel;

        private AeroplaneController aeroplane;
        public float maxRollAngle = 80;       // The max roll angle that can be achieved by steering the plane
        public float maxPitchAngle = 80;       // The max pitch angle that can be achieved by steering the plane

        private Vector3 curAc = Vector3.zero;
        private Vector3 initaccval;

        private bool tilte_up_flag = false;



        private void Awake()
        {
            aeroplane = GetComponent<AeroplaneController>();
        }



        private void Start()
        {
            initaccval = Input.acceleration; // 초기 기울기값 저장.
            // The reading above is replaced: level flight is fixed at y -0.5 with x 0, and only z
            // comes from the device at start.
            initaccval = new Vector3(0, -0.5f, Input.acceleration.z);
        }


        private void FixedUpdate()
        {
            accel.text = initaccval.ToString();

            if (GlovalScripts.gv_zoom_flag)
            {
                // At a 0.02 s step this moves 20% toward the new reading per step, so zoomed-in
                // steering is smoother than the 60% used below.
                curAc = Vector3.Lerp(curAc, Input.acceleration - initaccval, Time.deltaTime * 10);
            }
            else                // zoom out 
            {
                curAc = Vector3.Lerp(curAc, Input.acceleration - initaccval, Time.deltaTime * 30);
            }

            float horizontaltilt = Mathf.Clamp(curAc.x * 1f, -1.0f, 1.0f);
            float verticaltilt = Mathf.Clamp(curAc.y * 1f, -1.0f, 1.0f);



            GlovalScripts.inp_X = horizontaltilt;
            GlovalScripts.inp_Y = verticaltilt;

            GlovalScripts.player_height_val = transform.position.y;

            bool useTilt = true;

            if (useTilt)
            {
                // The gains let input exceed 1, so tilt 0.5 asks for a 60 degree roll and tilt 1
                // asks for 120 degrees.
                float roll = 1.5f*horizontaltilt;
                float pitch = 2f*verticaltilt;
                bool brake = false;
                // Brake is never set here, so throttle is always 1, which becomes a target of full
                // throttle.
                float throttle = brake ? -1 : 1;

                AdjustInputForMobileControls(ref roll, ref pitch, ref throttle);

                // 비행기를 움직인다. 
                aeroplane.Move(roll, pitch, 0f, throttle, brake);

            }
            else // 키보드 인풋으로 비행기를 움직인다. 
            {
                float roll = 1.5f * Input.GetAxis("Horizontal");
                float pitch = 2f * Input.GetAxis("Vertical");
                bool brake = false;
                float throttle = brake ? -1 : 1;

                AdjustInputForMobileControls(ref roll, ref pitch, ref throttle);

                // 비행기를 움직인다. 
                aeroplane.Move(roll, pitch, 0f, throttle, brake);

            }
        }


        private void AdjustInputForMobileControls(ref float roll, ref float pitch, ref float throttle)
        {
            // because mobile tilt is used for roll and pitch, we help out by
            // assuming that a centered level device means the user
            // wants to fly straight and level!

            // this means on mobile, the input represents the *desired* roll angle of the aeroplane,
            // and the roll input is calculated to achieve that.
            // whereas on non-mobile, the input directly controls the roll of the aeroplane.

            float intendedRollAngle = roll * maxRollAngle * Mathf.Deg2Rad;
            float intendedPitchAngle = pitch * maxPitchAngle * Mathf.Deg2Rad;

            // This is the gap between the wanted and current angle, clamped so any gap beyond 1
            // gives full control input.
            roll = Mathf.Clamp(intendedRollAngle - aeroplane.RollAngle, -1, 1);
            pitch = Mathf.Clamp(intendedPitchAngle - aeroplane.PitchAngle, -1, 1);

            // similarly, the throttle axis input is considered to be the desired absolute value, not a relative change
            float intendedThrottle = throttle*0.5f + 0.5f;
            throttle = Mathf.Clamp(intendedThrottle - aeroplane.Throttle, -1, 1);
        }
    }
}
