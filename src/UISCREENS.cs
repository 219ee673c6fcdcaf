/*
 * Shows and hides the game's popup screens by finding named children under three layer transforms
 * and setting them active or inactive. Most openers first call CloseAllScreens, which leaves at
 * most one screen open, and then turn the backdrop image back on with SetScreenLayer where they
 * want it. The jet set club, package and out-of-currency openers skip that reset and open on top
 * of whatever is showing. Lookups go by child name, so if a screen object is renamed in the scene,
 * Transform.Find returns null and its opener throws.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI; using ScottGarland;
public class UISCREENS : MonoBehaviour
{
  public Transform Layer0, Layer1, Layer2;
  public LINK LINK;
  public Button CloseButton;
  public Image IMAGE;
  public InstantMultiplierButtonScript InstantMultiplierButtonScript;
  /// <summary>
  /// Calls SetAwake on the lot screen's script during this component's Awake, whether or not that
  /// screen object is active yet.
  /// </summary>
  void Awake()
  {
    Layer1.Find("screen_lot").GetComponent<LotScreenScript>().SetAwake();
  }
  public void OpenBoostScreen()
  {
    // Unlike most openers, this one leaves the backdrop image off after CloseAllScreens.
    CloseAllScreens();
    GameObject screen = Layer1.Find("screen_neonbooststore").gameObject;
    screen.SetActive(true);
  }
  public void OpenSettingsScreen()
  {
    CloseAllScreens();
    SetCloseButton(true);
    GameObject screen = Layer1.Find("screen_main").gameObject;
    screen.SetActive(true);
  }
  public void OpenShopScreen()
  {
    CloseAllScreens();
    GameObject screen = Layer0.Find("screen_store").gameObject;
    screen.SetActive(true);

    // Runs on every store open, including the unicash and boost variants below.
    LINK.ClipManagerScript.StoreUsed();
  }
  /// <summary>
  /// Both this and the boost variant open the same store screen, with nothing to select a tab.
  /// </summary>
  public void OpenShopUnicashScreen()
  {
    OpenShopScreen();
  }
  public void OpenShopBoostScreen()
  {
    OpenShopScreen();
  }
  public void CloseShopScreen()
  {
    // The same store screen that OpenShopScreen opens.
    GameObject screen = Layer0.Find("screen_store").gameObject;
    screen.SetActive(false);
  }
  public void OpenMoneyScreen()
  {
    CloseAllScreens();
    GameObject screen = Layer1.Find("screen_money").gameObject;
    screen.SetActive(true);
  }
  public void OpenJetSetClubScreen()
  {
    // Closes nothing first, so the club screen stacks over any open screen and only the backdrop
    // is switched on.
    SetScreenLayer(true);
    GameObject screen = Layer1.Find("screen_jetsetclub").gameObject;
    screen.SetActive(true);
  }
  public void OpenEventScreen()
  {
    CloseAllScreens();
    SetScreenLayer(true);
    GameObject screen = Layer1.Find("screen_event").gameObject;
    screen.SetActive(true);
  }
  public void OpenAppPromotionScreen()
  {
    CloseAllScreens();
    SetScreenLayer(true);
    GameObject screen = Layer1.Find("screen_apppromotion").gameObject;
    screen.SetActive(true);
  }
  /// <summary>
  /// Sets the close button interactable, hides the backdrop and deactivates every child of Layer0,
  /// Layer1 and Layer2. Callers that want the backdrop must call SetScreenLayer(true) after this,
  /// because it always turns the backdrop off.
  /// </summary>
  public void CloseAllScreens()
  {
    SetCloseButton(true);
    SetScreenLayer(false);
    for (int i = 0; i < Layer0.childCount; i++)
    {
      Layer0.GetChild(i).gameObject.SetActive(false);
    }
    for (int i = 0; i < Layer1.childCount; i++)
    {
      Layer1.GetChild(i).gameObject.SetActive(false);
    }
    for (int i = 0; i < Layer2.childCount; i++)
    {
      Layer2.GetChild(i).gameObject.SetActive(false);
    }
  }
  public void SetCloseButton(bool on)
  {
    CloseButton.interactable = on;
  }
  /// <summary>
  /// IMAGE is the shared backdrop behind screens, and the methods here call enabling it the screen
  /// layer.
  /// </summary>
  public void SetScreenLayer(bool on)
  {
    IMAGE.enabled = on;
  }
  public void OpenRatingScreen()
  {
    CloseAllScreens();
    SetScreenLayer(true);
    GameObject screen = Layer1.Find("screen_rating").gameObject;
    screen.SetActive(true);
  }
  public void OpenBoostInventoryScreen(int index)
  {
    CloseAllScreens();
    SetScreenLayer(true);
    GameObject screen = Layer1.Find("screen_boostinventory").gameObject;
    screen.SetActive(true);
    // Set runs after SetActive(true), so the screen's OnEnable has already run when the index is
    // applied.
    screen.GetComponent<BoostInventoryScreen>().Set(index);
  }
  public void OpenReceiveIdleCashScreen(BigInteger revenue, AreaScript.Products product)
  {
    CloseAllScreens();
    // Turned off after CloseAllScreens turned it on, so the shared close button cannot dismiss the
    // idle-cash screen.
    SetCloseButton(false);
    SetScreenLayer(true);
    GameObject screen = Layer1.Find("screen_receiveidlecash").gameObject;
    screen.SetActive(true);

    screen.GetComponent<ReceiveIdleCashScreen>().SetupScreen(revenue, product);
  }
  public void OpenGlobalBoostScreen()
  {
    CloseAllScreens();
    SetScreenLayer(true);
    GameObject screen = Layer2.Find("screen_globalboost").gameObject;
    screen.SetActive(true);
  }
  public void OpenPackageScreen(IAP_Packages.Packages package)
  {
    // Opened without CloseAllScreens, so the package screen appears over the current screen, and
    // ClosePackageScreen hides only this one.
    PackageBuyScreen packagescreen = Layer1.Find("screen_iappackage").GetComponent<PackageBuyScreen>();
    packagescreen.gameObject.SetActive(true);
    packagescreen.SetScreen(package);
  }
  public void ClosePackageScreen()
  {
    GameObject packagescreen = Layer1.Find("screen_iappackage").gameObject;
    packagescreen.SetActive(false);
  }
  public void OpenOutOfUnicashScreen()
  {
    // The out-of-currency screens open on top without closing anything or touching the backdrop.
    GameObject screen = Layer1.Find("screen_outofunicash").gameObject;
    screen.SetActive(true);
  }
  public void OpenOutOfCashScreen()
  {
    GameObject screen = Layer1.Find("screen_outofcash").gameObject;
    screen.SetActive(true);
  }
  public void OpenOutOfTedtokenScreen()
  {
    GameObject screen = Layer2.Find("screen_outoftedtoken").gameObject;
    screen.SetActive(true);
  }
  public void OpenOutOfTedcoinsScreen()
  {
    GameObject screen = Layer2.Find("screen_outoftedcoins").gameObject;
    screen.SetActive(true);
  }
  public void RefreshInstantMultipliers()
  {
    InstantMultiplierButtonScript.SetAmount();
  }
  public void OpenWheelOfFortuneScreen()
  {
    CloseAllScreens();
    SetScreenLayer(true);
    GameObject screen = Layer2.Find("screen_wheeloffortune").gameObject;
    screen.SetActive(true);
  }
}
