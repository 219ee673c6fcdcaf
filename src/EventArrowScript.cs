/*
 * Points a UI arrow at the current event's area on the map while that area is off screen. On
 * enable it asks EventManager for the event and finds the map object named after the event
 * product, or hides itself when no event runs. FixedUpdate then eases the arrow toward that
 * object's height, and a half-second check toggles the arrow's children by camera visibility.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EventArrowScript : MonoBehaviour
{
    public float MoveSpeed = 0.1f;

    Vector3 TargetPos;

    Transform EventObject;

    float LeftBorderSize;
    float RightBorderSize;
    float LowerBorderSize;
    float UpperBorderSize;

    Coroutine EventCheckRoutine;

    public LINK LINK;
    public Transform LowestArrowPosition;

    RectTransform ParentRect;

    private void OnEnable()
    {
        EventManager.Event EventInfo = LINK.EventManager.GetEvent();

        if (EventInfo.isEvent)
        {
            SetArrow(LINK.MapProducts.Find(EventInfo.EventProduct.ToString()));
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    public void SetArrow(Transform eventObject)
    {
        EventObject = eventObject;

        Vector3 eventpos = EventObject.position;

        ParentRect = transform.parent.GetComponent<RectTransform>();

        LeftBorderSize = -ParentRect.rect.width / 2;
        RightBorderSize = ParentRect.rect.width / 2;
        LowerBorderSize = -ParentRect.rect.height / 2;
        UpperBorderSize = ParentRect.rect.height / 2;

        SetEventObjects(true);

        if(EventCheckRoutine != null)
        {
            StopCoroutine(EventCheckRoutine);
        }

        EventCheckRoutine = StartCoroutine(EventChecker());
    }

    private void FixedUpdate()
    {
        if (EventObject != null)
        {
            // Only the height follows the target: x stays put, and z is 0 because the two-argument
            // Vector3 constructor is used.
            TargetPos = new Vector3(transform.position.x, EventObject.position.y);

            // Keeps the arrow from dropping below LowestArrowPosition.
            if(TargetPos.y < LowestArrowPosition.position.y)
            {
                TargetPos = new Vector3(TargetPos.x, LowestArrowPosition.position.y, TargetPos.z);
            }

            // Lerp with MoveSpeed 0.1 closes 10% of the remaining gap on each fixed step.
            transform.position = Vector3.Lerp(transform.position, TargetPos, MoveSpeed);
            
        }
    }

    private IEnumerator EventChecker()
    {
        while (true)
        {
            bool insideCamera = CheckIfEventInsideCameraView();

            // The children are shown only while the target is out of view.
            SetEventObjects(!insideCamera);

            yield return new WaitForSeconds(0.5f);
        }
    }

    private bool CheckIfEventInsideCameraView()
    {
        Vector3 pos = Camera.main.WorldToViewportPoint(EventObject.position);

        // The target counts as visible when it is in front of the camera, within 0.2 of the
        // viewport width beyond either side, and strictly inside the vertical range.
        bool inside = pos.z > 0 && pos.x > -0.2f && pos.x < 1.2f && pos.y > 0 && pos.y < 1;

        return inside;
    }

    private void SetEventObjects(bool enable)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(enable);
        }
    }
}
