/*
 * Shows the popup for an area picked on the map, with its title and any idle cash owed.
 * SetAreaScreen places the panel and sets OpenInfoSlide, which decides whether the opening
 * animation also extends the panel from 100 to 220 high to reveal the cash. Enabling the object
 * runs that animation. ReceiveIdleCash pays out the held amount, resets the owed cash, refreshes
 * the panel and shrinks it back to 100. GoToArea hides the popup and opens the area through
 * MapScript.
 */
using System.Collections;
using System.Collections.Generic;
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;

public class AreaScreenScript : MonoBehaviour
{
    /// <summary>
    /// Both height animations read this flag: true lets OpeningScreen grow the panel, and setting
    /// it true stops a running ClosingInfoScreen.
    /// </summary>
    bool OpenInfoSlide;

    public AreaScript.Products ProductSelected;
    public Vector2 Offset;
    public MapScript MapScript;
    public IdleCashScript IdleCashScript;
    public CreditScript CreditScript;

    public float ScreenOpeningSpeed = 0.1f;
    public float ScreenOpeningInfoSpeed = 0.1f;
    public float ScreenOpeningExtend = 0.2f;
    /// <summary>
    /// SetAreaScreen captures the owed cash here, so ReceiveIdleCash pays the same amount that was
    /// shown.
    /// </summary>
    BigInteger AmountHolding = 0;

    private void OnEnable()
    {
        StartCoroutine(OpeningScreen());
    }

    public void SetAreaScreen(AreaScript.Products product, Vector2 position)
    {
        ProductSelected = product;

        transform.GetChild(0).position = position + Offset;

        // Local x is capped at 60: a computed 85 becomes 60, while y and z stay.
        if (transform.GetChild(0).localPosition.x > 60)
            transform.GetChild(0).localPosition = new Vector3(60, transform.GetChild(0).localPosition.y, transform.GetChild(0).localPosition.z);

        SetTitle(product.ToString());

        AmountHolding = IdleCashScript.GetOwedIdleCash(product);

        // Only a nonzero amount shows the cash text and enables the receive button.
        if (AmountHolding != 0)
        {
            OpenInfoSlide = true;

            SetAmount(CreditScript.GetMoneyText(AmountHolding));

            SetReceiveIdleCashButton(true);
        }
        else
        {
            OpenInfoSlide = false;

            SetReceiveIdleCashButton(false);
        }
    }

    public void SetReceiveIdleCashButton(bool active)
    {
        transform.GetChild(0).Find("ReceiveInactiveButton").GetComponent<Button>().interactable = active;
    }

    public void ReceiveIdleCash()
    {
        // AmountHolding is used here before it is cleared, and the owed cash is reset before
        // SetAreaScreen reads it again.
        CreditScript.PopCash(ProductSelected);
        CreditScript.AddMoney(ProductSelected, AmountHolding);

        AmountHolding = 0;

        IdleCashScript.ResetIdleCash(ProductSelected);

        // Subtracting Offset cancels the Offset that SetAreaScreen adds back, so the panel keeps
        // its place.
        SetAreaScreen(ProductSelected, (Vector2)transform.GetChild(0).position - Offset);

        SetReceiveIdleCashButton(false);

        StartCoroutine(ClosingInfoScreen());
    }

    void SetTitle(string text)
    {
        Text title = transform.GetChild(0).Find("topbar").Find("title").GetComponent<Text>();

        title.text = text;
    }

    void SetText(string text)
    {
    }

    public void GoToArea()
    {
        gameObject.SetActive(false);

        MapScript.OpenArea(ProductSelected.ToString());
    }

    void SetAmount(string text)
    {
        Text cash = transform.GetChild(0).Find("cash").GetComponent<Text>();

        Color color = Color.white;
        string color_html = "#53FF67";

        // Hotdog gets its own cash color; every other product uses the default.
        if (ProductSelected == AreaScript.Products.Hotdog)
        {
            color_html = "#FFB654";
        }

        ColorUtility.TryParseHtmlString(color_html, out color);

        cash.color = color;

        cash.text = text;
    }

    IEnumerator OpeningScreen()
    {
        Transform screen = transform.GetChild(0);
        screen.GetComponent<RectTransform>().sizeDelta = new Vector2(screen.GetComponent<RectTransform>().sizeDelta.x, 100);

        screen.localScale = Vector3.zero;

        // The scale overshoots first: with ScreenOpeningExtend at 0.2 it grows from 0 to 1.2, then
        // settles back to 1.
        Vector3 size = Vector3.one * (1 + ScreenOpeningExtend);

        while (true)
        {
            screen.localScale = Vector3.MoveTowards(screen.localScale, size, ScreenOpeningSpeed);

            // The exact comparison ends the loop because MoveTowards returns the target once it is
            // within one step.
            if (screen.localScale == size)
                break;

            yield return new WaitForFixedUpdate();
        }

        size = Vector3.one;

        while (true)
        {
            screen.localScale = Vector3.MoveTowards(screen.localScale, size, ScreenOpeningSpeed);

            if (screen.localScale == size)
                break;

            yield return new WaitForFixedUpdate();
        }

        // This phase runs only while OpenInfoSlide is true and stops when the height reaches 220;
        // the width is kept.
        while (OpenInfoSlide)
        {
            screen.GetComponent<RectTransform>().sizeDelta = Vector2.MoveTowards(screen.GetComponent<RectTransform>().sizeDelta, new Vector2(screen.GetComponent<RectTransform>().sizeDelta.x, 220), ScreenOpeningInfoSpeed);

            if (screen.GetComponent<RectTransform>().sizeDelta.y == 220)
                break;

            yield return new WaitForFixedUpdate();
        }
    }

    IEnumerator ClosingInfoScreen()
    {
        OpenInfoSlide = false;

        Transform screen = transform.GetChild(0);

        // The loop also stops early if OpenInfoSlide becomes true again, for example when
        // SetAreaScreen finds cash owed.
        while (!OpenInfoSlide)
        {
            screen.GetComponent<RectTransform>().sizeDelta = Vector2.MoveTowards(screen.GetComponent<RectTransform>().sizeDelta, new Vector2(screen.GetComponent<RectTransform>().sizeDelta.x, 100), ScreenOpeningInfoSpeed);

            if (screen.GetComponent<RectTransform>().sizeDelta.y == 100)
                break;

            yield return new WaitForFixedUpdate();
        }
    }
}
