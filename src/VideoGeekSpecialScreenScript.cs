/*
 * Whenever the screen is enabled it writes a fixed price text, and SetBought hides the price tag
 * and shows the second info line.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; using UnityEngine.UI;

public class VideoGeekSpecialScreenScript : MonoBehaviour
{
  public LINK LINK;
  public Text InfoText0;
  public Text InfoText1;
  public GameObject PriceTag;
  public Text CostAmountText;

  void OnEnable() { SetPrice(); }
  public void SetBought() { PriceTag.SetActive(false); InfoText1.gameObject.SetActive(true); }
  public void Buy() { }
  void SetPrice() { CostAmountText.text = "00.00,-"; }
}
