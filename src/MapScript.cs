/*
 * Drives the world map of product areas. At start it sets each area button's lock from saved data
 * and its affordability from current balances. Opening an area shows a loading image, clones the
 * matching template child of GameContent into GameContent, hides the map's UI ancestor, switches
 * the credit type, records event achievements and sets up managers. SetAreaButtons rebuilds one
 * button per AreaScript.Products value from the first child as template. SavePositions and
 * LoadPositions keep the buttons' local positions in posses, matched by child index.
 */
using System.Collections;
using System.Collections.Generic;
using ScottGarland;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MapScript : MonoBehaviour {

    public Transform GameContent;

    public Transform Products;

    MoneyUIScript MoneyUIScript;

    public ManagerOptions ManagerOptions;
    /// <summary>
    /// Set by OpeningArea from the area name and returned by GetAreaOpened.
    /// </summary>
    AreaScript.Products AreaOpened;

    CreditScript CreditScript;

    public LINK LINK;

    /// <summary>
    /// Local positions of the Products children by sibling index, filled by SavePositions and
    /// applied by LoadPositions.
    /// </summary>
    public List<Vector3> posses;

	void Awake ()
    {
        CreditScript = FindObjectOfType<CreditScript>();
        MoneyUIScript = FindObjectOfType<MoneyUIScript>();
    }

    void Start()
    {
        SetLocks();
        CheckButtons();
    }

    /// <summary>
    /// The event islands are hidden each time the map shows; the event's next check shows its
    /// island again.
    /// </summary>
    void OnEnable ()
    {
        CheckButtons();
        DisableEventAreaButtons();
        LINK.EventManager.EventStarted = false;
    }

    public AreaScript.Products GetAreaOpened ()
    {
        return AreaOpened;
    }

    void SetLocks()
    {
        for (int i = 0; i < Products.childCount; ++i)
        {
            bool locked = true;
            // Free areas skip the save check. Other areas unlock only when a saved "<name>locked"
            // flag exists and is false, so a missing key means locked.
            if(FreeFromLock(Products.GetChild(i).gameObject.name))
            {
                locked = false;
            }
            else if (ES2.Exists(Products.GetChild(i).gameObject.name + "locked"))
            {
                if (ES2.Load<bool>(Products.GetChild(i).gameObject.name + "locked") == false)
                {
                    locked = false;
                }
            }
            Products.GetChild(i).GetComponent<AreaButtonScript>().Lock(locked);
        }
    }

    bool FreeFromLock(string name)
    {
        if (name == "Watermelon" || name == "Hotdog")
            return true;
        else
            return false;
    }

    public void OpenArea(string area)
    {
        StartCoroutine(OpeningArea(area));
    }

    IEnumerator OpeningArea(string area)
    {
        LINK.LOADINGIMAGE.SetActive(true);
        // Lets time pass with the loading image active before the instantiation work that follows.
        yield return new WaitForSeconds(0.1f);
        
        // Enum.Parse throws if the string names no AreaScript.Products value, and the match is
        // case-sensitive.
        AreaOpened = (AreaScript.Products)System.Enum.Parse(typeof(AreaScript.Products), area);
        GameObject areaobject = FindAreaObject(area);

        // The clone goes last under GameContent and takes the template's name without the
        // "(Clone)" suffix. A later FindAreaObject by that name still hits the template first,
        // because it sits earlier among the children.
        GameObject newarea = Instantiate(areaobject, GameContent);
        newarea.name = areaobject.name;
        areaobject.SetActive(true);
        areaobject.SetActive(true);
        print(areaobject);
        // Hides the map's great-grandparent, closing the map screen while the area is open.
        transform.parent.parent.parent.gameObject.SetActive(false);

        CreditScript.SetCreditToUse(CreditScript.GetCreditType(AreaOpened));

        if (AreaOpened == AreaScript.Products.Hotdog)
        {
            Achievement.Achieve(Achievement.EventAchievements.HotdogEventStarted);
        }
        else if (AreaOpened == AreaScript.Products.Pizza)
        {
            Achievement.Achieve(Achievement.EventAchievements.PizzaEventStarted);
        }

        ManagerOptions.SetupManagers(AreaOpened);

        LINK.LOADINGIMAGE.SetActive(false);
    }

    GameObject FindAreaObject(string name)
    {
        GameObject area = null;
        for (int i = 0; i < GameContent.childCount; i++)
        {
            if(GameContent.GetChild(i).gameObject.name == name)
            {
                area = GameContent.GetChild(i).gameObject;
                break;
            }
        }
        return area;
    }

    /// <summary>
    /// Destroys the first active child of GameContent, taken to be the opened area. Destroy takes
    /// effect at the end of the frame.
    /// </summary>
    public void DestroyOpenArea()
    {
        for (int i = 0; i < GameContent.childCount; i++)
        {
            GameObject area = GameContent.GetChild(i).gameObject;
            if (area.activeSelf)
            {
                Destroy(area);
                break;
            }
        }
    }

    public void SetAreaButtons()
    {
        // Deletes every button except child 0, which stays as the template. DestroyImmediate keeps
        // childCount and indices accurate within this call.
        for (int i = Products.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(Products.GetChild(i).gameObject);
        }

        int numberofareas = System.Enum.GetValues(typeof(AreaScript.Products)).Length;
        LINK.LanguageScript.AreaButtonScripts = new AreaButtonScript[numberofareas];
        // Index i equals the enum value: child 0 is reused for value 0, and each appended clone is
        // named after value i. This relies on the enum values running 0, 1, 2 and so on without
        // gaps, so that child i matches value i.
        for (int i = 0; i < numberofareas; i++)
        {
            if(i == 0)
            {

            }
            else
            {
                GameObject areabutton = Instantiate(Products.GetChild(0).gameObject, Products);
                areabutton.name = ((AreaScript.Products)i).ToString();
            }

            SpriteRenderer fruitsprite = Products.GetChild(i).Find("fruit").GetComponent<SpriteRenderer>();
            // Loads sprites/map/<Name>_map from a Resources folder. Resources.Load returns null if
            // the sprite is absent.
            fruitsprite.sprite = Resources.Load<Sprite>("sprites/map/" + ((AreaScript.Products)i).ToString() + "_map");

            Products.GetChild(i).GetComponent<AreaButtonScript>().Setup();

            LINK.LanguageScript.AreaButtonScripts[i] = Products.GetChild(i).GetComponent<AreaButtonScript>();

        }
        // Reapplies saved positions, since new clones start at the template's position.
        LoadPositions();
    }

    public void SavePositions()
    {
        // Saves only when the first two buttons sit at different positions, so a freshly cloned
        // set stacked on one spot does not overwrite saved positions. This needs at least two
        // children.
        if (Products.GetChild(0).localPosition != Products.GetChild(1).localPosition)
        {
            posses.Clear();
            posses = new List<Vector3>();
            for (int i = 0; i < Products.childCount; i++)
            {
                posses.Add(Products.GetChild(i).localPosition);
            }
        }
    }

    public void LoadPositions()
    {
        for (int i = 0; i < Products.childCount; i++)
        {
            // Children beyond the saved list keep their current positions.
            if (posses.Count > i)
            {
                Products.GetChild(i).localPosition = posses[i];
            }
        }
    }

    public void DisableEventAreaButtons()
    {
        // Transform.Find returns null when no child has that name, so all three event buttons must
        // exist under Products.
        Products.Find(AreaScript.Products.Hotdog.ToString()).gameObject.SetActive(false);
        Products.Find(AreaScript.Products.Pizza.ToString()).gameObject.SetActive(false);
        Products.Find(AreaScript.Products.Passionfruit.ToString()).gameObject.SetActive(false);
    }

    public void EnableEventArea(AreaScript.Products product)
    {
        DisableEventAreaButtons();
        Products.Find(product.ToString()).gameObject.SetActive(true);
    }

    public void CheckButtons()
    {
        // Balances are read once and passed to each button. Buttons not active in the hierarchy,
        // such as hidden event areas, are skipped.
        BigInteger money = CreditScript.LoadMoney(CreditScript.CreditTypes.Money);
        BigInteger unicash = CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash);
        for (int i = 0; i < Products.childCount; i++)
        {
            if (Products.GetChild(i).gameObject.activeInHierarchy)
            {
                Products.GetChild(i).GetComponent<AreaButtonScript>().CheckIfEnoughMoney(money, unicash);
            }
        }
    }
}
