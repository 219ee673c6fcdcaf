/*
 * Reward dialog. SetScreen stores an amount and a credit type, writes the amount text, spawns a
 * manager worker in the trumpet state into PersonSlot and opens the screen. Receive asks
 * CreditScript to pop cash and refresh the text for that credit type, then hides the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class ReceiveScreenScript : MonoBehaviour
{
    CreditScript.CreditTypes CreditType = CreditScript.CreditTypes.Unicash;
    BigInteger Amount = 0;
    public CreditScript CreditScript;
    public Text AmountText;
    public GameObject Worker;
    public Transform PersonSlot;
    public InstantWorker InstantWorker;

    public void SetScreen(BigInteger amount, CreditScript.CreditTypes credittype)
    {
        Amount = amount;
        CreditType = credittype;

        SetText();

        InstantWorker.SpawnWorker(PersonSlot, WorkerScript.SpecialWorkStates.Trumpet, WorkerScript.Workers.Manager);

        OpenScreen();
    }

    public void CloseScreen()
    {
        this.gameObject.SetActive(false);
    }

    public void OpenScreen()
    {
        this.gameObject.SetActive(true);
    }

    void OnEnable()
    {

    }

    public void Receive()
    {
        // Only the credit type is passed; Amount is not handed on here.
        CreditScript.PopCash(CreditType);
        CreditScript.SetText(CreditType);
        this.gameObject.SetActive(false);
    }

    void SetText()
    {
        // Integer division drops the remainder: 123456 becomes 1234, shown with group separators
        // such as "1,234" depending on culture.
        AmountText.text = (BigInteger.ToInt32(Amount) / 100).ToString("N0");
    }
}
