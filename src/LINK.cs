/*
 * Gathers references to many scene components and a few named objects into public fields, so other
 * scripts can reach them through this one object. FindAllTextObjects fills most fields with
 * Resources.FindObjectsOfTypeAll, which, unlike FindObjectOfType, also returns inactive objects
 * and loaded assets such as prefabs. It always takes element [0] of each result. It then scans
 * every Transform by name for three more objects. IronSourceScript is not assigned here, so it
 * keeps whatever value was set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class LINK : MonoBehaviour
{
    public GAMEMANAGER GAMEMANAGER;
    public MapScript MapScript;
    public LanguageScript LanguageScript;
    public CreditScript CreditScript;
    public GameObject LOADINGIMAGE;
    public ValueScript ValueScript;
    public UISCREENS UISCREENS;
    public AdvertisementScript AdvertisementScript;
    public IdleCashScript IdleCashScript;
    public InstantWorker InstantWorker;
    public WOFButtonScript WOFButtonScript;
    public JetSetClubInventory JetSetClubInventory;
    public InAppPurchaseScript InAppPurchaseScript;
    public JetSetClubScreenScript JetSetClubScreenScript;
    public InstantMultiplierButtonScript InstantMultiplierButtonScript;
    public CashPopScript CashPopScript;
    public JetSetClubButtonScript JetSetClubButtonScript;
    public EventManager EventManager;
    public Transform MapProducts;
    public ManagerScreenScript ManagerScreenScript;
    public TeddyScript TeddyScript;
    public TeddyScreenScript TeddyScreenScript;
    public MiningScript MiningScript;
    public ConvertScreenScript ConvertScreenScript;
    public NeonsButtonScript NeonsButtonScript;
    public JetsButtonScript JetsButtonScript;
    public CEOManagerList CEOManagerList;
    public BoostsScript BoostsScript;
    public BoostScript BoostScript;
    public ClipManagerScript ClipManagerScript;
    public BoostSpecialsScript BoostSpecialsScript;
    public CustomizationScript CustomizationScript;
    public SettingsButtonScript SettingsButtonScript;
    public ClothesContent ClothesContent;
    public SpecialPackScreen SpecialPackScreen;
    public SoundEffectScript SoundEffectScript;
    public IronSourceScript IronSourceScript;
    public LoginScript LoginScript;

    public void FindAllTextObjects()
    {
        // If no instance of a type is loaded, indexing [0] throws IndexOutOfRangeException and
        // every field after that line stays unset. If several instances exist, which one comes
        // first is not defined, so a prefab asset could be picked over the scene copy.
        GAMEMANAGER = Resources.FindObjectsOfTypeAll<GAMEMANAGER>()[0];
        MapScript = Resources.FindObjectsOfTypeAll<MapScript>()[0];
        LanguageScript = Resources.FindObjectsOfTypeAll<LanguageScript>()[0];
        CreditScript = Resources.FindObjectsOfTypeAll<CreditScript>()[0];
        ValueScript = Resources.FindObjectsOfTypeAll<ValueScript>()[0];
        UISCREENS = Resources.FindObjectsOfTypeAll<UISCREENS>()[0];
        AdvertisementScript = Resources.FindObjectsOfTypeAll<AdvertisementScript>()[0];
        IdleCashScript = Resources.FindObjectsOfTypeAll<IdleCashScript>()[0];
        InstantWorker = Resources.FindObjectsOfTypeAll<InstantWorker>()[0];
        WOFButtonScript = Resources.FindObjectsOfTypeAll<WOFButtonScript>()[0];
        JetSetClubInventory = Resources.FindObjectsOfTypeAll<JetSetClubInventory>()[0];
        InAppPurchaseScript = Resources.FindObjectsOfTypeAll<InAppPurchaseScript>()[0];
        JetSetClubScreenScript = Resources.FindObjectsOfTypeAll<JetSetClubScreenScript>()[0];
        InstantMultiplierButtonScript = Resources.FindObjectsOfTypeAll<InstantMultiplierButtonScript>()[0];
        JetSetClubButtonScript = Resources.FindObjectsOfTypeAll<JetSetClubButtonScript>()[0];
        EventManager = Resources.FindObjectsOfTypeAll<EventManager>()[0];
        ManagerScreenScript = Resources.FindObjectsOfTypeAll<ManagerScreenScript>()[0];
        TeddyScript = Resources.FindObjectsOfTypeAll<TeddyScript>()[0];
        TeddyScreenScript = Resources.FindObjectsOfTypeAll<TeddyScreenScript>()[0];
        MiningScript = Resources.FindObjectsOfTypeAll<MiningScript>()[0];
        ConvertScreenScript = Resources.FindObjectsOfTypeAll<ConvertScreenScript>()[0];
        NeonsButtonScript = Resources.FindObjectsOfTypeAll<NeonsButtonScript>()[0];
        JetsButtonScript = Resources.FindObjectsOfTypeAll<JetsButtonScript>()[0];
        CEOManagerList = Resources.FindObjectsOfTypeAll<CEOManagerList>()[0];
        BoostsScript = Resources.FindObjectsOfTypeAll<BoostsScript>()[0];
        BoostScript = Resources.FindObjectsOfTypeAll<BoostScript>()[0];
        ClipManagerScript = Resources.FindObjectsOfTypeAll<ClipManagerScript>()[0];
        BoostSpecialsScript = Resources.FindObjectsOfTypeAll<BoostSpecialsScript>()[0];
        CustomizationScript = Resources.FindObjectsOfTypeAll<CustomizationScript>()[0];
        SettingsButtonScript = Resources.FindObjectsOfTypeAll<SettingsButtonScript>()[0];
        ClothesContent = Resources.FindObjectsOfTypeAll<ClothesContent>()[0];
        SpecialPackScreen = Resources.FindObjectsOfTypeAll<SpecialPackScreen>()[0];
        SoundEffectScript = Resources.FindObjectsOfTypeAll<SoundEffectScript>()[0];
        LoginScript = Resources.FindObjectsOfTypeAll<LoginScript>()[0];

        // This loop has no break, so when several Transforms share one of these names, the last
        // one found wins. CashPopScript ends up null if the object named "CashPopScript" has no
        // such component.
        foreach (Transform g in Resources.FindObjectsOfTypeAll<Transform>())
        {
            if (g.name == "LOADINGSCREEN")
                LOADINGIMAGE = g.gameObject;
            else if (g.name == "CashPopScript")
                CashPopScript = g.GetComponent<CashPopScript>();
            else if (g.name == "MapProducts")
                MapProducts = g;
        }
    }
}
