using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drifts the object by stepping toward offsets from its current position every 0.1 seconds.
/// </summary>
public class BalloonFloatingScript : MonoBehaviour
{
    public Vector2 Highest;
    public Vector2 Lowest;

    public float UpDownSpeed = 0.1f;
    public float LeftRightSpeed = 0.1f;

    private void OnEnable()
    {
        StartCoroutine(Routine());
    }

    IEnumerator Routine()
    {
        Vector3 StartPos = transform.localPosition;
        bool goingup = false;
        bool goingright = false;

        while (true)
        {
            // Paced by real timed waits instead of frames, so the movement speed does not depend
            // on frame rate.
            yield return new WaitForSeconds(0.1f);

            if (goingup)
            {
                // The target is measured from the current position, so the stop check compares
                // against a moving point.
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, transform.localPosition + new Vector3(0, Lowest.y), UpDownSpeed);

                if (transform.localPosition == transform.localPosition + new Vector3(0, Lowest.y))
                {
                    goingup = true;
                }
            }
            else
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, transform.localPosition + new Vector3(0, Highest.y), UpDownSpeed);

                if (transform.localPosition == transform.localPosition + new Vector3(0, Highest.y))
                {
                    goingup = false;
                }
            }

            if (goingright)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, transform.localPosition + new Vector3(Lowest.x, 0), LeftRightSpeed);

                if (transform.localPosition == transform.localPosition + new Vector3(Lowest.x, 0))
                {
                    goingright = true;
                }
            }
            else
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, transform.localPosition + new Vector3(Highest.x, 0), LeftRightSpeed);

                if (transform.localPosition == transform.localPosition + new Vector3(Highest.x, 0))
                {
                    goingright = false;
                }
            }
        }
    }
}
