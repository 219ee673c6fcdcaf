/*
 * Each late frame, reads the touch count to let the parent ScrollRect pan the map only under one
 * finger, and turns a two-finger pinch into a uniform scale of this transform. The pinch keeps a
 * per-frame baseline. The first two-finger frame sets it. Each later frame adds the change in
 * finger distance since the last frame to the scale, then resets the baseline, so zoom builds up
 * step by step, clamped between 1 and 2.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapContentScript : MonoBehaviour {

    public float StartDistance, Distance, DiffDistance;
    Vector2 StartPressPos;
    Vector2[] PressPos = new Vector2[2];
    /// <summary>
    /// AwaitingDrag and AwaitingPinch are edge flags so the ScrollRect and the pinch baseline change only
    /// once per touch-count transition, not every frame.
    /// </summary>
    bool AwaitingDrag = true, AwaitingPinch = true;
    float size = 1.5f;
    public float MaxRightPos = 1100, MaxLeftPos = -750, MaxUpperPos = 750, MaxLowerPos = -750, CorrectionSpeed = 0.1f;

    ScrollRect MapScrollRect;

    void Awake()
    {
    }

    void SetMapMovable(bool movable)
    {
        if (MapScrollRect == null)
        {
            // Looked up lazily on first use. GetComponentInParent checks the parent itself and
            // then its ancestors.
            MapScrollRect = transform.parent.GetComponentInParent<ScrollRect>();
        }
        MapScrollRect.horizontal = movable;
        MapScrollRect.vertical = movable;
    }

    void LateUpdate ()
    {
        if (Input.touchCount == 1)
        {
            if(AwaitingDrag)
            {
                SetMapMovable(true);
                AwaitingDrag = false;
            }
        }
        else
        {
            // Zero touches, or two or more, lock panning, so a pinch does not also drag the map.
            if (!AwaitingDrag)
            {
                SetMapMovable(false);
                AwaitingDrag = true;
            }
        }

        if (Input.touchCount == 2)
        {
            PressPos[0] = Input.GetTouch(0).position;
            PressPos[1] = Input.GetTouch(1).position;

            if (AwaitingPinch)
            {
                StartDistance = (PressPos[0] - PressPos[1]).magnitude;
                AwaitingPinch = false;
            }

            Distance = (PressPos[0] - PressPos[1]).magnitude;

            DiffDistance = Distance - StartDistance;

            // Example: fingers moving 30 pixels further apart in one frame add 30 / 1500 = 0.02 to
            // the scale.
            size = size + DiffDistance / 1500;

            // Resetting the baseline to this frame's distance makes the next frame measure only
            // its own change. Without it, the whole spread since the pinch began would be added
            // again every frame.
            StartDistance = (PressPos[0] - PressPos[1]).magnitude;


            if (size > 2.5f)
            {
                size = 2.5f;
            }
            else if (size < 1f)
            {
                size = 1f;
            }

            transform.localScale = new Vector3(size, size, transform.localScale.z);
        }
        else
        {
            // Rearming here makes the next pinch take a fresh baseline instead of jumping by the
            // gap from the old one.
            if(!AwaitingPinch)
            {
                AwaitingPinch = true;
            }
        }
    }
}
