/*
 * Pulses the x and y scale back and forth between 1 and TargetZoom, moving the scale vector by at
 * most Speed each fixed step. It reverses direction whenever it reaches either end.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomingObjectScript : MonoBehaviour
{
    public float TargetZoom = 1.2f;

    public float Speed = 0.015f; //per fixedupdate

    bool increase = true;

    void FixedUpdate()
    {

        if (increase)
        {
            this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, new Vector3(TargetZoom, TargetZoom, 1f), Speed);

            // Exact equality holds because MoveTowards returns the target itself once it lies
            // within Speed.
            if (this.transform.localScale == new Vector3(TargetZoom, TargetZoom, 1f))
                increase = false;
        }
        else
        {
            this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, new Vector3(1, 1, 1f), Speed);

            if (this.transform.localScale == new Vector3(1, 1, 1f))
                increase = true;
        }


    }
}
