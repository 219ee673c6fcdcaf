/*
 * Bobs the object between local y 5 and 0, moving at most speed units per fixed step and reversing
 * direction on arrival.
 */
using UnityEngine;

public class UpgradeButtonMovement : MonoBehaviour
{
  public float movement = 5;
  public float speed = 0.5f;
  bool increase = true;
  void FixedUpdate()
  {
    if (increase)
    {
      // With the default speed of 0.5, each leg between 0 and 5 takes ten fixed steps.
      transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(transform.localPosition.x, 5, transform.localPosition.z), speed);
      if (transform.localPosition == new Vector3(transform.localPosition.x, 5, transform.localPosition.z)) increase = false;
    }
    else
    {
      transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(transform.localPosition.x, 0, transform.localPosition.z), speed);
      if (transform.localPosition == new Vector3(transform.localPosition.x, 0, transform.localPosition.z)) increase = true;
    }
  }
}
