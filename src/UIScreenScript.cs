/*
 * Animates a popup screen and lets the player swipe it down to dismiss it. On enable it shows the
 * backdrop image two parents up and plays a short scale bounce. ClickedWindow receives pointer
 * down and up events, and each FixedUpdate moves the RectTransform's top offset toward a target.
 * It follows the pointer while held, slides to -1925 once a close is triggered, and otherwise
 * returns to ToPositionY. Reaching -1925 deactivates the object, and OnDisable then hides the
 * backdrop again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class UIScreenScript : MonoBehaviour
{
  RectTransform RectTransform;
  Vector2 PointerClickPosition;
  bool PointerDown = false;
  bool ClosingScreen = false;
  float TimeClicked = 0;
  float ToPositionY = 0;

  void OnEnable()
  {
    // Clears drag state, so a screen that was closed mid-swipe reopens in place instead of
    // resuming the close slide.
    PointerDown = false;
    ClosingScreen = false;
    SetBlackBackground(true);
    StartCoroutine(PopupMotion());
  }
  void OnDisable()
  {
    SetBlackBackground(false);
  }
  void SetBlackBackground(bool enabled)
  {
    // Requires the screen to sit two levels below an object that carries an Image, which is used
    // as the dim background.
    transform.parent.parent.GetComponent<Image>().enabled = enabled;
  }
  IEnumerator PopupMotion()
  {
    transform.localScale = Vector3.one;
    float incr = 1.1f;
    float speed = 0.1f;
    // MoveTowards limits the vector's move to 0.1 per fixed step, and the 1.1 target is about 0.17
    // away in vector length, so each half of the bounce takes two steps.
    while (true) { transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(incr, incr, incr), speed); if (transform.localScale == new Vector3(incr, incr, incr)) break; yield return new WaitForFixedUpdate(); }
    while (true) { transform.localScale = Vector3.MoveTowards(transform.localScale, Vector3.one, speed); if (transform.localScale == Vector3.one) break; yield return new WaitForFixedUpdate(); }
  }
  void Awake()
  {
    RectTransform = GetComponent<RectTransform>();
  }

  public void Drag()
  {
    Debug.Log(RectTransform.offsetMax);
  }
  public void ClickedWindow(bool enabled)
  {
    // On release, timepassed is how long the press lasted and distancecovered is how far the
    // pointer moved down since the press, because screen y grows upward.
    float timepassed = Time.time - TimeClicked;
    TimeClicked = Time.time;
    float distancecovered = PointerClickPosition.y - GetMousePosition().y;
    PointerClickPosition = GetMousePosition();
    PointerDown = enabled;
    if (!PointerDown)
    {
      // A release closes the screen if the pointer moved down more than 1000 pixels or the press
      // lasted under 0.75 seconds, so a quick tap also closes it.
      if (distancecovered > 1000 || timepassed < 0.75f)
      {
        ClosingScreen = true;
      }
    }
  }
  void FixedUpdate()
  {
    if (ClosingScreen)
    {
      // Moves up to 200 units per step, so from 0 the slide to -1925 takes ten steps.
      RectTransform.offsetMax = Vector2.MoveTowards(RectTransform.offsetMax, new Vector2(RectTransform.offsetMax.x, -1925), 200);
      if (RectTransform.offsetMax.y == -1925)
      {
        ClosingScreen = false;
        CloseScreen();
      }
    }
    else if (PointerDown)
    {
      float newtopos = ToPositionY;
      // Only a downward drag lowers the target, and an upward drag leaves it at ToPositionY.
      if (PointerClickPosition.y - GetMousePosition().y >= 0)
      {
        newtopos = ToPositionY - (PointerClickPosition.y - GetMousePosition().y);
      }
      RectTransform.offsetMax = Vector2.MoveTowards(RectTransform.offsetMax, new Vector2(RectTransform.offsetMax.x, newtopos), 200);
    }
    else
    {
      RectTransform.offsetMax = Vector2.MoveTowards(RectTransform.offsetMax, new Vector2(RectTransform.offsetMax.x, ToPositionY), 200);
    }
  }
  Vector2 GetMousePosition()
  {
    return Input.mousePosition;
  }
  public void CloseScreen()
  {
    gameObject.SetActive(false);
  }
}
