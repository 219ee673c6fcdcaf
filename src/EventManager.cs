/*
 * Tracks a weekly UTC event window and switches the map's event area on and off. A coroutine
 * rebuilds an Event snapshot every real-time second. It enables the event area once when the
 * window opens, disables the event area buttons while the window is closed, and refreshes the
 * event screen while it is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class EventManager : MonoBehaviour
{
    UISCREENS UISCREENS;
    public MapScript MapScript;
    public EventScreenScript EventScreenScript;
    MoneyUIScript MoneyUIScript;

    public DayOfWeek EventStart_Day = DayOfWeek.Friday;
    /// <summary>
    /// Start and end times of the weekly window, which Event reads as UTC.
    /// </summary>
    public int StartHour = 12, StartMinute, StartSecond;
    public DayOfWeek EventEnd_Day = DayOfWeek.Monday;
    public int EndHour = 12, EndMinute, EndSecond;

    public AreaScript.Products EventProduct = AreaScript.Products.Hotdog;

    public bool EventStarted;
    
    public class Event
    {
        public bool isEvent;
        public TimeSpan TimeLeftTillEventStarts;
        public TimeSpan TimeLeftTillEventEnds;
        public float Progress;
        public AreaScript.Products EventProduct;

        /// <summary>
        /// The window repeats weekly in UTC: it opens on EventStartDay at EventStartTime and closes
        /// on EventEndDay at EventEndTime.
        /// </summary>
        public Event(AreaScript.Products eventproduct, DayOfWeek EventStartDay, TimeSpan EventStartTime, DayOfWeek EventEndDay, TimeSpan EventEndTime)
        {
            DateTime now = DateTime.UtcNow;
            // Steps back to the most recent EventStartDay at midnight, then adds the start time;
            // if that moment is still ahead, the previous week's start is used.
            DateTime start = now.Date.AddDays(-(((int)now.DayOfWeek - (int)EventStartDay + 7) % 7)) + EventStartTime;
            if (start > now)
                start = start.AddDays(-7);
            // The length is the day gap from start day to end day modulo 7, plus the time
            // difference: Friday 12:00 to Monday 12:00 gives 3 days.
            TimeSpan length = TimeSpan.FromDays(((int)EventEndDay - (int)EventStartDay + 7) % 7) + EventEndTime - EventStartTime;
            DateTime end = start + length;

            EventProduct = eventproduct;
            // Traced with the defaults at Saturday 08:00 UTC, start is Friday 12:00 and end is
            // Monday 12:00, so the event runs with 52 hours left and Progress 20/72, about 0.28.
            // At Friday 10:00 the start falls back a week, the end has passed, and two hours
            // remain until the next start.
            isEvent = now < end;
            // The next start is exactly one week after start, since start is never later than now.
            TimeLeftTillEventStarts = isEvent ? TimeSpan.Zero : start.AddDays(7) - now;
            TimeLeftTillEventEnds = isEvent ? end - now : TimeSpan.Zero;
            Progress = isEvent ? (float)((now - start).TotalSeconds / length.TotalSeconds) : 0;
        }
    }

    public Event EventInfo;

    void Awake()
    {
        UISCREENS = FindObjectOfType<UISCREENS>();
        MoneyUIScript = FindObjectOfType<MoneyUIScript>();
    }

    void Start()
    {
        StartCoroutine(EventChecker());
    }

    public void PrintEvent()
    {
        Event eventinfo = GetEvent();

        print("Event: " + eventinfo.isEvent);

        if (eventinfo.isEvent)
        {
            TimeSpan interval = eventinfo.TimeLeftTillEventEnds;

            print("Time left till Event ends: " + interval.Days + " Days, " + interval.Hours + " Hours, " + interval.Minutes + " Minutes, " + interval.Seconds + " Seconds");
        }
        else
        {
            TimeSpan interval = eventinfo.TimeLeftTillEventStarts;

            print("Time left till Event: " + interval.Days + " Days, " + interval.Hours + " Hours, " + interval.Minutes + " Minutes, " + interval.Seconds + " Seconds");
        }
    }

    public void SetEvent()
    {
        EventInfo = GetEvent();

        // EventStarted makes the enable run once per event, or once more after the map has shown,
        // rather than every check.
        if (EventInfo.isEvent && !EventStarted)
        {
            EnableEvent(CheckThisWeeksEvent());
            EventStarted = true;
        }
        else if (!EventInfo.isEvent)
        {
            DisableEventAreaButtons();
            EventStarted = false;
        }
    }

    void DisableEventAreaButtons()
    {
        MapScript.DisableEventAreaButtons();
    }

    void EnableEvent(AreaScript.Products product)
    {
        MapScript.EnableEventArea(product);
    }

    public void OpenEventScreen()
    {
        UISCREENS.OpenEventScreen();
        EventScreenScript.SetEventScreen(EventInfo);
    }

    public Event GetEvent()
    {
        Event eventinfo = new Event(
            CheckThisWeeksEvent(),
            EventStart_Day, 
            new TimeSpan(StartHour, StartMinute, StartSecond),
            EventEnd_Day, 
            new TimeSpan(EndHour, EndMinute, EndSecond)
            );

        return eventinfo;
    }

    IEnumerator EventChecker()
    {
        while (true)
        {
            SetEvent();

            //Update Eventscreen
            if (EventScreenScript.gameObject.activeSelf)
            {
                EventScreenScript.SetEventScreen(EventInfo);
            }

            // The wait uses real time, so the check keeps its one-second pace when Time.timeScale
            // changes.
            yield return new WaitForSecondsRealtime(1);
        }
    }

    AreaScript.Products CheckThisWeeksEvent()
    {
        DateTime dt = DateTime.UtcNow; //Must always be utc time!

        // Returns Hotdog in every case, whatever the date.
        return AreaScript.Products.Hotdog;
    }
}
