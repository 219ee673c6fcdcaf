/*
 * Runs an on-screen mascot that pops up to give hints. Start spawns the mascot into PersonSlot and
 * greets either a first-time or a returning player, then every 120 seconds ShowingNextNori picks
 * one random hint whose condition holds. Each hint calls Do, which resets the slot and starts
 * Speaking. Speaking slides the mascot up, shows each line, and slides it back down. It waits for
 * each slide through the shared InPosition flag, and the Doing flag stops a new timed hint from
 * starting while one is on screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClipManagerScript : MonoBehaviour
{
    public LINK LINK;

    public Transform PositionsTransform;
    public Transform PersonSlot;
    Coroutine SpeakingRoutine;

    WorkerScript Mascot;
    /// <summary>
    /// Invoked by Speaking once the mascot has finished sliding in, and cleared after it slides
    /// out; only hints that point at a button set it, before calling Do.
    /// </summary>
    public ArrowShowDelegate ArrowDelegate;
    /// <summary>
    /// Holds the most recent hint method so RepeatLastUsedHint can replay it; Start always fills it
    /// through one of the two welcome hints.
    /// </summary>
    public LastUsedDelegate UsedDelegate;
    Animator Animator;
    /// <summary>
    /// True from the moment a hint is chosen until the mascot has slid back out; ShowingNextNori
    /// does nothing while it is set.
    /// </summary>
    bool Doing;

    public GameObject KnockButton;

    public enum Positions
    {
        BottomLeft
    }

    public enum Animations
    {
        None,
        Wave
    }

    /// <summary>
    /// Set by ShowUpRoutine when a slide ends and cleared by Speaking as soon as it sees it, so
    /// each wait in Speaking reacts only to the slide it just started.
    /// </summary>
    bool InPosition;
    public float ShowUpDistance = 100;
    public float ShowUpSpeed = 1;

    /// <summary>
    /// These flags live only in memory and reset each launch, so each targeted hint is offered at
    /// most once per session; the base hint has no such limit.
    /// </summary>
    bool AskOnce_Store = true;
    bool AskOnce_Share = true;
    bool AskOnce_Rate = true;
    bool AskOnce_Boost = true;
    bool AskOnce_NeonBoost = true;
    public bool ManagerPromotionReady;
    bool AskOnce_ManagerPromotion = true;

    public Transform Arrows;

    private void Start()
    {
        DisableAllArrows();
        LINK.InstantWorker.SpawnWorker(PersonSlot, WorkerScript.SpecialWorkStates.None, WorkerScript.Workers.Special, false, WorkerScript.SpecialWorkers.MrShowOff);
        // Relies on the mascot just spawned being the first child of PersonSlot.
        Mascot = PersonSlot.GetChild(0).GetComponent<WorkerScript>();
        Animator = Mascot.GetComponent<Animator>();
        Animator.SetTrigger("ShowCocktail");
        
        // A missing key counts as a first run; saving false afterwards makes every later launch
        // show the welcome-back hint instead.
        bool first = ES2.Exists("firsttime") ? ES2.Load<bool>("firsttime") : true;
        if (first) ShowWelcomeHint();
        else ShowWelcomeBackHint();
        if(first) ES2.Save(false, "firsttime");

        StartCoroutine(ShowingHints());
    }

    public void Do(string speech, float delay)
    {
        Do(Animations.None, new string[] { speech }, delay);
    }

    public void Do(string speech)
    {
        Do(Animations.None, new string[] { speech }, 0f);
    }

    public void Do(Animations animation, string speech)
    {
        Do(animation, new string[] { speech }, 0f);
    }

    /// <summary>
    /// The appearance starts after the delay. The slot is reset to the start position first, so
    /// the upward slide always begins at the same place.
    /// </summary>
    public void Do(Animations animation, string[] speech, float delay)
    {
        PersonSlot.position = GetToStartPosition();
        // SpeakingRoutine is overwritten and never stopped, so a second call while one is running leaves two
        // routines moving the same slot.
        SpeakingRoutine = StartCoroutine(Speaking(animation, speech, delay));
    }

    /// <summary>
    /// Every speech line stays up for 5 seconds, so three lines keep the mascot visible for about
    /// 15 seconds plus both slides; the knock button is hidden for the whole appearance.
    /// </summary>
    IEnumerator Speaking(Animations animation, string[] speech, float delay)
    {
        KnockButton.SetActive(false);
        Doing = true;
        Mascot.SetTextBubble(false);
        yield return new WaitForSeconds(delay);
        StartCoroutine(ShowUpRoutine(true));
        while (true)
        {
            // Polling every 0.2 seconds means speech can start up to 0.2 seconds after the slide
            // has actually finished.
            yield return new WaitForSeconds(.2f);
            if (InPosition)
            {
                InPosition = false;
                break;
            }
        }
        if (ArrowDelegate != null) ArrowDelegate();
        for (int i = 0; i < speech.Length; i++)
        {
            Mascot.SetTextBubble(speech[i]);
            yield return new WaitForSeconds(5);
        }
        Mascot.SetTextBubble(false);
        StartCoroutine(ShowUpRoutine(false));
        while (true)
        {
            yield return new WaitForSeconds(.2f);
            if (InPosition)
            {
                InPosition = false;
                break;
            }
        }
        DisableAllArrows();
        // Cleared here so a later hint without an arrow cannot show this one again.
        ArrowDelegate = null;
        Doing = false;
        KnockButton.SetActive(true);
    }

    /// <summary>
    /// The target is taken relative to where the slot is now, so hiding moves it down by the same
    /// ShowUpDistance that showing moved it up. MoveTowards moves at most ShowUpSpeed units per
    /// physics step and returns the exact target once it is in reach, which the equality test
    /// relies on. With the defaults of 100 and 1, a slide takes 100 fixed updates.
    /// </summary>
    IEnumerator ShowUpRoutine(bool show)
    {
        Vector3 ShowPosition;
        if (show) ShowPosition = PersonSlot.localPosition + GetToShowPosition();
        else ShowPosition = PersonSlot.localPosition - GetToShowPosition();
        while (true)
        {
            yield return new WaitForFixedUpdate();
            PersonSlot.localPosition = Vector3.MoveTowards(PersonSlot.localPosition, ShowPosition, ShowUpSpeed);
            if (PersonSlot.localPosition == ShowPosition) break;
        }
        InPosition = true;
    }

    Vector3 GetToStartPosition()
    {
        // World position of the first child of PositionsTransform, which Do assigns to
        // PersonSlot.position before each appearance.
        return PositionsTransform.GetChild(0).position;
    }

    Vector3 GetToShowPosition()
    {
        return new Vector3(0f, ShowUpDistance, 0f);
    }

    private void OnApplicationFocus(bool focus)
    {
        if (focus)
        {

        }
    }

    IEnumerator ShowingHints()
    {
        while (true)
        {
            // A hint is attempted every 120 seconds; if one is still on screen the attempt is
            // dropped, not queued.
            yield return new WaitForSeconds(120);
            StartCoroutine(ShowingNextNori());
        }
    }

    public void ShowNextNori()
    {
        StartCoroutine(ShowingNextNori());
    }

    /// <summary>
    /// Draws the indices 0 to 6 in random order without repeats and shows the first one whose
    /// condition holds. Index 6, the base hint, has no condition, so each pass that is not skipped
    /// shows exactly one hint. Each rejected index is removed, and the next draw waits one physics
    /// step.
    /// </summary>
    IEnumerator ShowingNextNori()
    {
        if (!Doing)
        {
            Doing = true;
            // Cleared before choosing, so only the store and boost hints, which set it themselves,
            // show an arrow.
            ArrowDelegate = null;
            List<int> RandomList = new List<int>();
            for (int i = 0; i < 7; i++) RandomList.Add(i);
            while (RandomList.Count > 0)
            {
                int rand = Random.Range(0, RandomList.Count);
                // Turns a position in the shrinking list into the index still stored there.
                rand = RandomList[rand];
                if (rand == 0 && CheckIfStoreNotUsedMuch() && AskOnce_Store) { ShowStoreHint(); break; }
                if (rand == 1 && CheckIfBoostAvailable() && AskOnce_Boost) { ShowBoostHint(); break; }
                if (rand == 2 && ManagerPromotionReady && AskOnce_ManagerPromotion) { ShowManagerPromotionHint(); break; }
                if (rand == 3 && CheckIfNeonBoostsAvailable() && AskOnce_NeonBoost) { ShowNeonBoostHint(); break; }
                // The saved-counter check runs before the AskOnce flag, so drawing index 4 or 5
                // raises the stored share or rate count even in a session where that hint was
                // already shown.
                if (rand == 4 && CheckIfAskToShare() && AskOnce_Share) { ShowShareHint(); break; }
                if (rand == 5 && CheckIfAskToRate() && AskOnce_Rate) { ShowRateHint(); break; }
                if (rand == 6) { ShowBaseHint(); break; }
                RandomList.Remove(rand);
                yield return new WaitForFixedUpdate();
            }
        }
    }

    public void RepeatLastUsedHint()
    {
        // Replays the last hint method, which picks a fresh random line for hints that have
        // several variants.
        UsedDelegate();
    }

    private void ShowWelcomeHint()
    {
        // The 10 second delay passes before the mascot starts sliding in.
        Do(LINK.LanguageScript.l_Welcome, 10f);
        UsedDelegate = new LastUsedDelegate(ShowWelcomeHint);
    }

    private void ShowWelcomeBackHint()
    {
        Do(LINK.LanguageScript.l_WelcomeBack, 10f);
        UsedDelegate = new LastUsedDelegate(ShowWelcomeBackHint);
    }

    private void ShowBaseHint()
    {
        // Integer Random.Range excludes its upper bound, so 0 to 11 covers all twelve lines.
        switch (Random.Range(0,12))
        {
            case 0: Do(LINK.LanguageScript.l_base); break;
            case 1: Do(LINK.LanguageScript.l_base2); break;
            case 2: Do(LINK.LanguageScript.l_base3); break;
            case 3: Do(LINK.LanguageScript.l_base4); break;
            case 4: Do(LINK.LanguageScript.l_base5); break;
            case 5: Do(LINK.LanguageScript.l_base6); break;
            case 6: Do(LINK.LanguageScript.l_base7); break;
            case 7: Do(LINK.LanguageScript.l_base8); break;
            case 8: Do(LINK.LanguageScript.l_base9); break;
            case 9: Do(LINK.LanguageScript.l_base10); break;
            case 10: Do(LINK.LanguageScript.l_base11); break;
            case 11: Do(LINK.LanguageScript.l_base12); break;
        }
        UsedDelegate = new LastUsedDelegate(ShowBaseHint);
    }

    private void ShowStoreHint()
    {
        // Assigned before Do so that Speaking lights the store arrow once the mascot is up.
        ArrowDelegate = new ArrowShowDelegate(ShowStoreArrow);
        switch (Random.Range(0, 4))
        {
            case 0: Do(LINK.LanguageScript.l_CheckStore); break;
            case 1: Do(LINK.LanguageScript.l_CheckStore2); break;
            case 2: Do(LINK.LanguageScript.l_CheckStore3); break;
            case 3: Do(LINK.LanguageScript.l_CheckStore4); break;
        }
        AskOnce_Store = false;
        UsedDelegate = new LastUsedDelegate(ShowStoreHint);
    }

    private void ShowBoostHint()
    {
        ArrowDelegate = new ArrowShowDelegate(ShowBoostArrow);
        switch (Random.Range(0, 3))
        {
            case 0: Do(LINK.LanguageScript.l_DoubleWithBoost); break;
            case 1: Do(LINK.LanguageScript.l_DoubleWithBoost2); break;
            case 2: Do(LINK.LanguageScript.l_DoubleWithBoost3); break;
        }
        UsedDelegate = new LastUsedDelegate(ShowBoostHint);
        AskOnce_Boost = false;
    }

    private void ShowManagerPromotionHint()
    {
        // Cleared so the promotion hint stays unavailable until ManagerPromotionReady is set true
        // again from outside.
        ManagerPromotionReady = false;
        Do(LINK.LanguageScript.l_ManagerPromotionReady);
        UsedDelegate = new LastUsedDelegate(ShowManagerPromotionHint);
        AskOnce_ManagerPromotion = false;
    }

    private void ShowNeonBoostHint()
    {
        Do(LINK.LanguageScript.l_NeonBoostsAvailable);
        UsedDelegate = new LastUsedDelegate(ShowNeonBoostHint);
        AskOnce_NeonBoost = false;
    }

    private void ShowShareHint()
    {
        Do(LINK.LanguageScript.l_PleaseShare);
        AskOnce_Share = false;
        UsedDelegate = new LastUsedDelegate(ShowShareHint);
    }

    private void ShowRateHint()
    {
        Do(LINK.LanguageScript.l_Rate);
        AskOnce_Rate = false;
        UsedDelegate = new LastUsedDelegate(ShowRateHint);
    }

    /// <summary>
    /// True when the store has never been used, or was last used a full day or more ago by the UTC
    /// time that StoreUsed saved.
    /// </summary>
    private bool CheckIfStoreNotUsedMuch()
    {
        string name = "StoreLastUsed";
        if (ES2.Exists(name) && System.DateTime.UtcNow - ES2.Load<System.DateTime>(name) < new System.TimeSpan(1, 0, 0, 0)) return false;
        return true;
    }

    public void StoreUsed()
    {
        string name = "StoreLastUsed";
        ES2.Save(System.DateTime.UtcNow, name);
    }

    private bool CheckIfBoostAvailable()
    {
        // Only an exactly zero global time left counts as available.
        if (LINK.BoostScript.GetGlobalTimeLeft() == new System.TimeSpan(0, 0, 0)) return true;
        return false;
    }

    /// <summary>
    /// True when at least one of the three neon types is in the inventory and at least one of the
    /// first three boost slots has boostindex 999.
    /// </summary>
    private bool CheckIfNeonBoostsAvailable()
    {
        if (IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0) > 0 || IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon1) > 0 || IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon2) > 0)
        {
            if (LINK.BoostsScript.BoostSlots[0].boostindex == 999 || LINK.BoostsScript.BoostSlots[1].boostindex == 999 || LINK.BoostsScript.BoostSlots[2].boostindex == 999)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each true result saves the stored count plus one. Starting with no key, the results are true
    /// (saves 1), true (2), true (3), and then false on every later launch once the count exceeds
    /// 2. CheckIfAskToRate does the same under its own key.
    /// </summary>
    private bool CheckIfAskToShare()
    {
        string name = "AskedForShare";
        if(ES2.Exists(name) && ES2.Load<int>(name) > 2)
        {
            return false;
        }
        else
        {
            ES2.Save<int>((ES2.Exists(name) ? ES2.Load<int>(name) : 0) + 1, name);
        }
        return true;
    }

    private bool CheckIfAskToRate()
    {
        string name = "AskedForRate";
        if(ES2.Exists(name) && ES2.Load<int>(name) > 2)
        {
            return false;
        }
        else
        {
            ES2.Save<int>((ES2.Exists(name) ? ES2.Load<int>(name) : 0) + 1, name);
        }
        return true;
    }

    private void ShowBoostArrow()
    {
        // Finds the arrow by its child name under Arrows.
        Arrows.Find("BoostArrow").gameObject.SetActive(true);
    }

    private void ShowStoreArrow()
    {
        Arrows.Find("StoreArrow").gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides every child of Arrows, including both named arrows.
    /// </summary>
    private void DisableAllArrows()
    {
        for (int i = 0; i < Arrows.childCount; i++)
        {
            Arrows.GetChild(i).gameObject.SetActive(false);
        }
    }

    public delegate void ArrowShowDelegate();
    public delegate void LastUsedDelegate();
}
