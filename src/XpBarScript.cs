/*
 * SetXpBar takes a text from the pool, sets it to the gained amount, sets the slider value and
 * activates the bar. Enabling starts a coroutine that checks once a second and deactivates the bar
 * once no child of the pool is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XpBarScript : MonoBehaviour
{
    public ObjectPoolCreator TextsPool;

    public void SetXpBar(long xpadded, float xpbarpercentage)
    {
        TextsPool.GetObjectFromThisPool().GetComponent<XpTextScript>().SetXpText(xpadded);

        this.GetComponent<Slider>().value = xpbarpercentage;
        this.gameObject.SetActive(true);
    }

    void OnEnable()
    {
        StartCoroutine(ShowingXpGain());
    }

    IEnumerator ShowingXpGain()
    {


        while (true)
        {

            // A real-time wait keeps the check running even when Time.timeScale is zero.
            yield return new WaitForSecondsRealtime(1f);

            if (CheckIfCanDisable())
                break;
        }
        this.gameObject.SetActive(false);
    }

    bool CheckIfCanDisable()
    {
        bool candisable = true;

        for (int i = 0; i < TextsPool.transform.childCount; i++)
        {
            if (TextsPool.transform.GetChild(i).gameObject.activeSelf)
            {

                candisable = false;
            }

        }

        return candisable;

    }
}
