/*
 * Shows queued achievements one at a time as a banner that widens open, stays for ShowTime seconds
 * and then narrows shut. achievements_to_show is the queue, and the entry on screen stays at index
 * 0 until its banner closes. FixedUpdate animates the width toward TargetPosX. Once the width
 * settles, a small state machine driven by Show, Closed and timeshown decides what to do next.
 * When a banner has fully closed, the front entry is removed and the next one, if any, is set up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class AchievementNotificationScript : MonoBehaviour
{
    public Text MainText;
    public Text DescriptionText;

    public List<Achievement> achievements_to_show = new List<Achievement>();

    public Slider sliderbar;
    public Text ProgressionText;

    public Color BaseColor;
    public Color AchievedColor;
    public Image AchievementSprite;



    /// <summary>
    /// Set when an open starts and cleared once the banner is fully wide, so the display timer
    /// starts only after the opening animation.
    /// </summary>
    private bool Show = false;
    /// <summary>
    /// False from the moment a banner is targeted until it has shrunk back to zero width.
    /// </summary>
    private bool Closed = true;

    private float TargetPosX;
    private float timeshown;

    public float Speed = 1f;
    public float ShowTime = 3f;

    private RectTransform RT;
    private Achievement AchievementShowing;

    private void Awake()
    {
        RT = GetComponent<RectTransform>();
    }

    void Start()
    {
        // Starts closed, so a queued achievement opens the notice instead of counting as closed.
        TargetPosX = 0;
        RT.sizeDelta = new Vector2(0f, RT.sizeDelta.y);
    }

    void FixedUpdate()
    {
        // Speed is width units per physics step; the logic below runs only once the width equals
        // its target.
        if (RT.sizeDelta.x != TargetPosX)
            RT.sizeDelta = new Vector2(Mathf.MoveTowards(RT.sizeDelta.x, TargetPosX, Speed), RT.sizeDelta.y);

        else
        {
            if (!Closed)
            {
                // A finished close: the entry that was just on screen is dropped before the next
                // one is shown.
                if (RT.sizeDelta.x == 0)
                {
                    Closed = true;
                    ShowNextAchievementFromList();
                    return;
                }
            }


            if (Show)
            {
                Show = false;
                timeshown = Time.time;
            }
            else
            {
                // The width test keeps this from targeting zero on every step once the banner is
                // already shut.
                if ((Time.time > timeshown + ShowTime) && RT.sizeDelta.x != 0)
                {
                    SetTargetPosX(0);
                }
                else if (Closed && RT.sizeDelta.x == 0 && achievements_to_show.Count > 0)
                {
                    // Picks up entries that were added while the banner sat idle; the entry stays
                    // queued until its banner closes.
                    SetupNotification(achievements_to_show[0]);
                }
            }
        }
    }

    void SetTargetPosX(float amount)
    {
        Closed = false;
        TargetPosX = amount;
        // A zero target is a close, so no display timer is armed.
        if (amount != 0)
        {
            Show = true;
        }
    }

    void ShowNextAchievementFromList()
    {
        // The guard keeps RemoveAt from throwing when nothing is queued.
        if (achievements_to_show.Count > 0)
            achievements_to_show.RemoveAt(0);

            if (achievements_to_show.Count > 0)
            {
                SetupNotification(achievements_to_show[0]);
            }
    }

    //Updates the notification info
    void SetupNotification(Achievement achievement)
    {
        AchievementShowing = achievement;
        MainText.text = achievement.Title;
        DescriptionText.text = achievement.Description;
        AchievementSprite.sprite = achievement.AchievementSprite;

        // Width is 125 plus the title's current width plus 20, so a title 300 wide opens the
        // banner to 445.
        SetTargetPosX(125f + MainText.GetComponent<RectTransform>().rect.width+ 20f);
    }

    public void TestShowNotification()
    {
        // Shows placeholder text directly without adding it to the queue.
        SetupNotification(new Achievement());
    }

    public void AddTestNotification()
    {
        achievements_to_show.Add(new Achievement());
    }

    public void AddNotification(Achievement achievement)
    {
        achievements_to_show.Add(achievement);
    }
}
