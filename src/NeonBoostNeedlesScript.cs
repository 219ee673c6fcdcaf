/*
 * Spins two needles clockwise around Z by a fixed number of degrees per physics step. At a 0.02 s
 * step, a speed of 2 gives 100 degrees per second.
 */
using UnityEngine;

public class NeonBoostNeedlesScript : MonoBehaviour
{

    public Transform BigNeedle, SmallNeedle;

    public float BigNeedleSpeed = 2, SmallNeedleSpeed = 2;

    private void FixedUpdate()
    {
        BigNeedle.localRotation = Quaternion.Euler(new Vector3(0, 0, BigNeedle.localEulerAngles.z - BigNeedleSpeed));
        SmallNeedle.localRotation = Quaternion.Euler(new Vector3(0, 0, SmallNeedle.localEulerAngles.z - SmallNeedleSpeed));
    }

}
