/*
 * Animates collecting money as a stack of note sprites held under the first child. CollectMoney
 * shows the stack and starts CollectingNotes with the amount split evenly per note. The coroutine
 * lays the notes out with an offset and scales each one up in turn. It then releases them at ten
 * per second to fly toward MoneySlot, credits one share per note on arrival, and hides the stack
 * once the last note lands. SetStack builds the stack from a single template note, giving each
 * note a sorting order and a fanned rotation. CreditScript is located once in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ScottGarland;

public class CashCollectScript : MonoBehaviour
{
    public Vector2 StackNoteOffset;
    public int StackNoteAmount = 10;
    public float StackNoteFlySpeed = 0.1f;
    public float StackNoteMinAngle = -50;
    public float StackNoteMaxAngle = 20;
    public Transform MoneySlot;

    CreditScript CreditScript;

    private void Awake()
    {
        CreditScript = FindObjectOfType<CreditScript>();

        transform.GetChild(0).gameObject.SetActive(false);
    }

    void SetStack()
    {
        Transform stack = transform.GetChild(0);
        // Angle step between notes: with the defaults -50 and 20 over 10 notes, |-70 / 10| = 7
        // degrees.
        float angle = Mathf.Abs((StackNoteMinAngle - StackNoteMaxAngle) / StackNoteAmount);
        // Keeps only child 0 as the template and destroys the others from the end.
        for (int i = stack.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(stack.GetChild(i).gameObject);
        }
        for (int i = 0; i < StackNoteAmount; i++)
        {
            if (i == 0)
            {
                stack.GetChild(i).localPosition = Vector3.zero;
            }
            else
            {
                GameObject note = Instantiate(stack.GetChild(0).gameObject, stack);
                note.transform.localPosition = stack.GetChild(i - 1).localPosition + (Vector3)StackNoteOffset;
            }
            // Earlier notes draw on top: 3000, 2999, 2998 and so on.
            stack.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 3000 - i;
            // Rotation starts at MinAngle and drops by the step each note, e.g. -50, -57, -64 with
            // the defaults.
            stack.GetChild(i).localRotation = Quaternion.Euler(0, 0, StackNoteMinAngle - i * angle);
        }
    }

    public void CollectMoney(BigInteger amount)
    {
        Transform stack = transform.GetChild(0);
        stack.gameObject.SetActive(true);
        // The amount is split by integer division, e.g. 105 across 10 notes gives 10 per note.
        StartCoroutine(CollectingNotes(amount / stack.childCount));
    }

    IEnumerator CollectingNotes(BigInteger amountpernote)
    {
        Transform stack = transform.GetChild(0);
        // Resets positions to the stacked layout and zero scale, since a previous run left notes
        // at MoneySlot and deactivated.
        for (int i = 0; i < stack.childCount; i++)
        {
            if (i == 0)
            {
                stack.GetChild(i).localPosition = Vector3.zero;
            }
            else
            {
                stack.GetChild(i).localPosition = stack.GetChild(i-1).localPosition + (Vector3)StackNoteOffset;
            }
            stack.GetChild(i).localScale = Vector3.zero;
            stack.GetChild(i).gameObject.SetActive(true);
        }
        for (int i = 0; i < stack.childCount; i++)
        {
            // Notes grow one after another by 0.3 per fixed step; the distance from zero to one is
            // about 1.73, so each note takes six moves.
            stack.GetChild(i).localScale = Vector3.MoveTowards(stack.GetChild(i).localScale, Vector3.one, 0.3f);
            while (stack.GetChild(i).localScale != Vector3.one)
            {
                yield return new WaitForFixedUpdate();
                stack.GetChild(i).localScale = Vector3.MoveTowards(stack.GetChild(i).localScale, Vector3.one, 0.3f);
            }
        }

        float time = Time.time;
        int spawnAmount = 0;
        while (true) {
            if (spawnAmount != stack.childCount)
            {
                // Notes are released at ten per second from the start of this phase, e.g. after
                // 0.35 s three notes are moving, capped at the child count.
                spawnAmount = (int)((Time.time - time) * 10);
                if (spawnAmount > stack.childCount) {
                    spawnAmount = stack.childCount;
                }
            }
            for (int i = 0; i < spawnAmount; i++)
            {
                if (stack.GetChild(i).gameObject.activeSelf) { 
                    // Each released note moves StackNoteFlySpeed world units per fixed step; on
                    // landing it is deactivated and pays its share, and inactive notes are skipped
                    // so each note pays once.
                    stack.GetChild(i).position = Vector3.MoveTowards(stack.GetChild(i).position, MoneySlot.position, StackNoteFlySpeed);

                    if (stack.GetChild(i).position == MoneySlot.position)
                    {
                        stack.GetChild(i).gameObject.SetActive(false);

                        CreditScript.AddMoney(CreditScript.CreditTypeUsed, amountpernote);
                    }
                }
            }
            // Checked after the moves, so the last note's payout in this step has already happened
            // before the loop ends.
            if (stack.GetChild(stack.childCount - 1).position == MoneySlot.position)
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }

        stack.gameObject.SetActive(false);
    }
}
