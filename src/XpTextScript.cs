/*
 * A floating "+amount" label that, each time it is enabled, moves from its local origin to y = 60
 * at 0.35 units per fixed step. It scales up from near zero over the first 5 units, shrinks over
 * the last 5, and then deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XpTextScript : MonoBehaviour
{
    long XpAmount = 1;

    public void SetXpText(long amountofxp)
    {
        XpAmount = amountofxp;
        this.GetComponent<Text>().text = "+" + amountofxp + string.Empty;
    }

    void OnEnable()
    {
        StartCoroutine(ShowingXpGain());
    }

    IEnumerator ShowingXpGain()
    {
        this.transform.localPosition = new Vector3(0, 0, 0);

        Vector3 target = new Vector3(0, 60f, 0);



        // The growing zone is y below 5 and the shrinking zone is y above 55. For example, y = 2.1
        // gives scale 0.42 and y = 57.5 gives 1 - 2.5/5 = 0.5.
        float ChangeTill = 15f - 10f;
        float ChangeAfter = 65f - 10f;

        while (true)
        {

            this.transform.localPosition = Vector3.MoveTowards(this.transform.localPosition, target, 0.35f);

            // This check runs before scaling, so the step that reaches y = 60 ends the loop
            // without setting a final scale.
            if (this.transform.localPosition == target)
            {
                break;
            }

            if (this.transform.localPosition.y < ChangeTill)
            {
                float y = this.transform.localPosition.y / (ChangeTill);
                this.transform.localScale = new Vector3(y, y, 1);
            }
            else if (this.transform.localPosition.y > ChangeAfter)
            {
                float y = 1 - ((this.transform.localPosition.y - ChangeAfter) / (target.y - ChangeAfter));
                this.transform.localScale = new Vector3(y, y, 1);
            }

            yield return new WaitForFixedUpdate();

        }
        this.gameObject.SetActive(false);



    }
}
