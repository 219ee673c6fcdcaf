/*
 * Starts the float coroutine on each enable, taking the current local position as the centre the
 * bounds are measured from. Each step moves the y axis first and then the x axis with MoveTowards,
 * and flips an axis's direction when it arrives. The two axes therefore bounce independently.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floats the object between Lowest and Highest around its start position, one step every 0.1
/// seconds on each axis.
/// </summary>
public class BalloonFloatingScript : MonoBehaviour
{
    public Vector2 Highest;
    public Vector2 Lowest;

    /// <summary>
    /// Speeds are in local units per step. For example, with Highest.y at 1 and speed 0.1, the
    /// first climb takes 10 steps, one second.
    /// </summary>
    public float UpDownSpeed = 0.1f;
    public float LeftRightSpeed = 0.1f;

    private void OnEnable()
    {
        StartCoroutine(Routine());
    }

    IEnumerator Routine()
    {
        Vector3 StartPos = transform.localPosition;
        // Both flags start false, so the first moves head toward Highest on each axis.
        bool goingdown = false;
        bool goingleft = false;

        while (true)
        {
            // WaitForSeconds follows scaled time, so the floating pauses while Time.timeScale is
            // 0.
            yield return new WaitForSeconds(0.1f);

            if (goingdown)
            {
                // Each axis aims at its bound around the start position and turns once it is reached.
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(transform.localPosition.x, StartPos.y + Lowest.y, transform.localPosition.z), UpDownSpeed);

                // Exact equality works because MoveTowards returns the target once it is within
                // one step.
                if (transform.localPosition == new Vector3(transform.localPosition.x, StartPos.y + Lowest.y, transform.localPosition.z))
                {
                    goingdown = false;
                }
            }
            else
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(transform.localPosition.x, StartPos.y + Highest.y, transform.localPosition.z), UpDownSpeed);

                if (transform.localPosition == new Vector3(transform.localPosition.x, StartPos.y + Highest.y, transform.localPosition.z))
                {
                    goingdown = true;
                }
            }

            if (goingleft)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(StartPos.x + Lowest.x, transform.localPosition.y, transform.localPosition.z), LeftRightSpeed);

                if (transform.localPosition == new Vector3(StartPos.x + Lowest.x, transform.localPosition.y, transform.localPosition.z))
                {
                    goingleft = false;
                }
            }
            else
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(StartPos.x + Highest.x, transform.localPosition.y, transform.localPosition.z), LeftRightSpeed);

                if (transform.localPosition == new Vector3(StartPos.x + Highest.x, transform.localPosition.y, transform.localPosition.z))
                {
                    goingleft = true;
                }
            }
        }
    }
}
