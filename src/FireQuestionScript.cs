/*
 * Slides a panel up into view. When MoveUp is set, enabling places the panel one rect height of
 * this object below the origin. Each physics step then moves it toward TargetPos by Speed units
 * until it arrives.
 */
using UnityEngine;
using UnityEngine.UI;

public class FireQuestionScript : MonoBehaviour
{

    public Transform Panel;
    Vector3 StartPos;
    bool GoingUp = true;

    public Vector3 TargetPos;
    public float Speed = 10;

    public bool MoveUp;

    void OnEnable()
    {
        if (MoveUp)
        {
            var thisRect = GetComponent<RectTransform>();

            StartPos = new Vector3(0, -thisRect.rect.height, 0);
            Panel.localPosition = StartPos;
            GoingUp = true;
        }
    }

    public void SetName(string managername)
    {
        // Writes the name plus a question mark into the child named managername under the panel's
        // first child.
        Panel.GetChild(0).Find("managername").GetComponent<Text>().text = managername + "?";
    }

    void FixedUpdate()
    {
        if (GoingUp)
        {
            Panel.localPosition = Vector3.MoveTowards(Panel.localPosition, TargetPos, Speed);
            // Exact equality works because MoveTowards returns the target itself once it is within
            // Speed of it.
            if (Panel.localPosition == TargetPos)
            {
                GoingUp = false;
            }
        }
    }
}
