/*
 * Grows a RectTransform's height toward TargetSize by Speed per physics tick after SetGoingUp is
 * called. Enabling the object or calling Setup snaps the height back to StartSize and stops the
 * growth.
 */
using UnityEngine;

public class PromoteButtonScript : MonoBehaviour
{
    bool GoingUp;
    public float StartSize, TargetSize;
    public float Speed = 10f;

    RectTransform RT;

    void OnEnable()
    {
        Setup();
    }

    public void Setup()
    {
        GoingUp = false;
        RT = GetComponent<RectTransform>();
        RT.sizeDelta = new Vector2(RT.sizeDelta.x, StartSize);
    }

    public void SetGoingUp()
    {
        GoingUp = true;
    }

    void FixedUpdate()
    {
        if (GoingUp)
        {
            // Width is kept. At Speed 10, going from height 0 to 100 takes 10 ticks.
            RT.sizeDelta = Vector2.MoveTowards(RT.sizeDelta, new Vector2(RT.sizeDelta.x, TargetSize), Speed);

            // Clears the flag on arrival so later ticks do no work.
            if (RT.sizeDelta == new Vector2(RT.sizeDelta.x, TargetSize)) GoingUp = false;
        }
    }
}
