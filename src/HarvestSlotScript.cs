/*
 * Plays harvest slot animations by firing Animator triggers. The dirt, fruit-pop and harvest
 * actions first clear pending triggers, so one left unconsumed does not fire after a newer one.
 */
using UnityEngine;

public class HarvestSlotScript : MonoBehaviour
{
    Animator Animator;
    public LotScript LotScript;

    void Awake()
    {
        Animator = GetComponent<Animator>();
    }

    public void PopUpDirt()
    {
        ResetTriggers();
        Animator.SetTrigger("DirtPopUp");
    }

    public void PopDownDirt()
    {
        ResetTriggers();
        Animator.SetTrigger("DirtPopDown");
    }

    public void PopUpFruit()
    {
        ResetTriggers();
        Animator.SetTrigger("FruitPopUp");
    }

    public void HarvestFruit()
    {
        ResetTriggers();
        Animator.SetTrigger("HarvestFruit");
    }

    public void DangleFruit()
    {
        // No reset here, so pending triggers from other actions stay set.
        Animator.SetTrigger("DangleFruit");
    }

    public void DropFruit()
    {
        Animator.SetTrigger("DropFruit");
    }

    /// <summary>
    /// Clears only the four main triggers; DangleFruit and DropFruit stay set if they were pending.
    /// </summary>
    void ResetTriggers()
    {
        Animator.ResetTrigger("DirtPopUp");
        Animator.ResetTrigger("DirtPopDown");
        Animator.ResetTrigger("FruitPopUp");
        Animator.ResetTrigger("HarvestFruit");
    }
}
