/*
 * On each physics step while the arrow overlaps a trigger tagged wof_trigger, logs the sibling
 * index of that trigger's parent segment.
 */
using UnityEngine;

public class WheelOfFortuneArrowScript : MonoBehaviour
{
  void OnTriggerStay2D(Collider2D collision)
  {
    if (collision.tag == "wof_trigger")
    {
      print(collision.transform.parent.GetSiblingIndex());
    }
  }
}
