/*
 * Pulses the child named "icon" by moving its scale toward 1 + IncreasementSize and 1 -
 * IncreasementSize in turn, one fixed step per physics tick.
 */
using UnityEngine;

public class IdleMoneyAreaIcon : MonoBehaviour
{
    Transform Icon;
    Vector3 TargetSize;
    bool Increasing = true;

    public float IncreasementSize = 0.2f;
    public float IncreasementSpeed = 0.1f;

    private void OnEnable()
    {
        Icon = transform.Find("icon");
        TargetSize = Icon.localScale;
    }

    private void FixedUpdate()
    {
        // Exact equality holds because MoveTowards lands on the target once it is within one step.
        // The first target is the starting scale, so the first tick flips direction toward the
        // smaller size.
        if (Icon.localScale == TargetSize)
        {
            Increasing = !Increasing;

            if (Increasing)
                TargetSize = Vector3.one * (1 + IncreasementSize);
            else
                TargetSize = Vector3.one * (1 - IncreasementSize);
        }

        Icon.localScale = Vector3.MoveTowards(Icon.localScale, TargetSize, IncreasementSpeed);
    }
}
