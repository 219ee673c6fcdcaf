/*
 * A product riding a belt, whose parent holds a BeltProductScript. SetProduct stores the product
 * index and the amount carried. Collect flags the product and lifts it 200 local units. At the
 * top, the amount is credited to the sorting machine's stock, the product moves under the belt's
 * pool object and is disabled. SetPosition and SetOrders prepare its child sprites. Appearing pops
 * its scale in; ShowingProducts reveals children in batches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ScottGarland;

public class ProductScript : MonoBehaviour
{
    /// <summary>
    /// Cached from the parent in Awake; Collecting looks the parent up again instead.
    /// </summary>
    BeltProductScript BeltProductScript;
    BigInteger AmountHolding;
    int ProductIndex;

    /// <summary>
    /// True from Collect until the lift finishes; read through GetIfCollected.
    /// </summary>
    bool Collected;

    void Awake()
    {
        BeltProductScript = transform.parent.GetComponent<BeltProductScript>();
    }

    public bool GetIfCollected() { return Collected; }

    private void OnEnable()
    {

    }

    public void Collect()
    {
        Collected = true;

        StartCoroutine(Collecting());
    }

    IEnumerator Collecting()
    {
        // The target is fixed when the lift starts. At 15 units per fixed tick, 200 units take 14
        // ticks.
        var target = transform.localPosition + new Vector3(0, 200, 0);
        while (true)
        {
            transform.localPosition =  Vector3.MoveTowards(transform.localPosition, target, 15);

            if (transform.localPosition == target)
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }

        // Must happen before SetParent, because both lookups go through the current belt parent.
        transform.parent.GetComponent<BeltProductScript>().SortingMachineScript.AddStock(ProductIndex, AmountHolding);
        AmountHolding = 0;
        // After this the parent is the pool, so the belt is no longer reachable from here.
        transform.SetParent(transform.parent.GetComponent<BeltProductScript>().pool.transform);
        Collected = false;
        this.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.5f);

    }

    /// <summary>
    /// Scales from zero up to 1.1 at 0.1 per tick (11 ticks), then settles down to 1 at 0.01 per
    /// tick (10 ticks).
    /// </summary>
    IEnumerator Appearing()
    {
        var SizeTarget1 = 1.1f;
        var SpeedTarget1 = 0.1f;

        var SpeedTarget2 = 0.01f;

        transform.localScale = Vector3.zero;
        while (true)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(SizeTarget1, SizeTarget1, SizeTarget1), SpeedTarget1);

            if (transform.localScale == new Vector3(SizeTarget1, SizeTarget1, SizeTarget1))
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }

        while (true)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(1, 1, 1), SpeedTarget2);

            if (transform.localScale == new Vector3(1, 1, 1))
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }
    }

    public void SetProduct(int index, BigInteger amount)
    {
        ProductIndex = index;
        AmountHolding = amount;
    }

    public void SetPosition()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // Each child records its own rest position and flight target.
            transform.GetChild(i).GetComponent<ProductChildScript>().SetPositions();
        }
    }

    public void SetOrders()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // Later children get higher orders, so they draw on top; 1000 keeps them above lower
            // orders.
            transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = 1000 + i;
        }
    }

    /// <summary>
    /// If the first child is showing, hides all children. Then every 0.5 s it shows the next five:
    /// 0–4, 5–9 and 10–14. This needs at least 15 children.
    /// </summary>
    IEnumerator ShowingProducts()
    {
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        for (int i2 = 0; i2 < 3; i2++)
        {
            yield return new WaitForSeconds(0.5f);

            for (int i = 5 * i2; i < 5 * (i2 + 1); i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
        }

    }

    private void OnDisable()
    {

    }
}
