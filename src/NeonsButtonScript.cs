/*
 * Shows the Neon0 boost count from inventory on a button label, at start and on each SetAmount
 * call. The int overload shows a given number instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeonsButtonScript : MonoBehaviour
{

    public Text AmountText;

	// Use this for initialization
	void Start ()
    {
        SetAmount();
    }
	
	public void SetAmount ()
    {
        SetAmount(IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0));
	}

    public void SetAmount(int amount)
    {
        AmountText.text = amount.ToString();
    }
}
