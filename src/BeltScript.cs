/*
 * Holds the belt speed that BeltProductScript reads each physics step, and sets the belt's
 * RectTransform height from the number of lots. Awake builds per-area save keys from the parent's
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

public class BeltScript : MonoBehaviour
{
    [HideInInspector]
    public Vector3 exStartPosition;
    public Vector3 StartPosition;
    public float BeltSpeed;

    public float BeltSpeedOffset = 1420;

    [HideInInspector]
    public float exwidth, exExtraSize;

    private Material Material;

    private string belt_id, beltamount_id;

    public float width = 170, LotSize = 5, ExtraSize = 1;
    public int AmountOfLots = 1;
    public float TextureSize = 1;

    private List<long> AmountOnBelt = new List<long>();

    private SpriteRenderer[] products;

    private void Awake()
    {
        // The keys follow the parent's name: a parent named "Area1" gives the keys "Area1belt" and
        // "Area1beltamount".
        belt_id = transform.parent.name + "belt";
        beltamount_id = belt_id + "amount";
    }

    private void Start()
    {
        // SetBelt runs from Start only outside play mode; in play mode the height is left as it
        // was set.
        if (!Application.isPlaying)
        {
            SetBelt();
        }

        // Caches every SpriteRenderer on this object and its children, including inactive ones
        // only if they are not skipped by the default lookup.
        products = GetComponentsInChildren<SpriteRenderer>();
    }

    private void SetProductOrder()
    {
        for (int i = 0; i < products.Length; i++)
        {

        }
    }



    private void LoadBelt()
    {
        AmountOnBelt = ES2.LoadList<long>(beltamount_id);
    }

    private void SaveBelt()
    {

    }

    public void SetBelt()
    {
        SetBelt(AmountOfLots);
    }

    public void SetBelt(int amount)
    {
        var rect = GetComponent<RectTransform>();
        // The width is kept and the height is set to LotSize * amount + ExtraSize. With the
        // defaults and 3 lots, that is 5 * 3 + 1 = 16.
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, LotSize*amount + ExtraSize);

        SaveBelt();
    }
}
