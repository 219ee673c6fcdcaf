/*
 * Builds and tracks the CEO manager picker. SetupManagers clones the first child button once per
 * manager. SetSelected swaps background sprites, saves the choice through ES2 and passes it to the
 * settings button. LoadSelectedManager restores the saved choice or falls back to NoriYunioshi.
 * Buttons are found by GameObject name, so SetupManagers has to run before any selection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CEOManagerList : MonoBehaviour
{
    public Sprite SelectedBackground;
    public Sprite UnselectedBackground;
    public ManagersScript.Managers ManagerSelected = ManagersScript.Managers.NoriYunioshi;
    public int SelectedChild = 0;
    public Image HeadImage;

    public SettingsButtonScript SettingsButtonScript;

    string CEOManagerSavestring = "CEOManager";

    public void SetupManagers()
    {
        // Keeps child 0 as the template and destroys the rest from the end; DestroyImmediate keeps
        // childCount accurate for the GetChild calls that follow.
        for (int i = transform.childCount -1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        transform.GetChild(0).GetComponent<CEOButtonScript>().Setup(ManagersScript.Managers.NoriYunioshi);

        int amountofmanagers = System.Enum.GetValues(typeof(ManagersScript.Managers)).Length;
        // Child i gets enum value i + 1, so children 1 to count-2 cover values 2 to count-1, while
        // child 0 holds NoriYunioshi.
        for (int i = 1; i < amountofmanagers-1; i++)
        {
            // Instantiate with a parent appends the clone as the last child, so it is the
            // GetChild(i) used on the next line.
            Instantiate(transform.GetChild(0).gameObject, transform);
            transform.GetChild(i).GetComponent<CEOButtonScript>().Setup((ManagersScript.Managers)(i + 1));
        }
    }

    private void OnEnable()
    {
    }

    public void LoadSelectedManager()
    {
        ManagersScript.Managers manager = ManagersScript.Managers.NoriYunioshi;
        if (ES2.Exists(CEOManagerSavestring))
        {
            // Enum.Parse throws if the saved string is not a member name.
            manager = (ManagersScript.Managers)System.Enum.Parse(typeof(ManagersScript.Managers), ES2.Load<string>(CEOManagerSavestring));
        }
        SetSelected(manager);
    }

    IEnumerator FetchLevels()
    {
        while (true)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).GetComponent<CEOButtonScript>().SetLevel();
            }
        }
    }

    public void SetSelected(ManagersScript.Managers manager)
    {
        // The old highlight is cleared only when switching; the new one is highlighted and saved
        // on every call, even on reselection.
        if (ManagerSelected != manager) {
            transform.Find(ManagerSelected.ToString()).GetComponent<CEOButtonScript>().BackgroundImage.sprite = UnselectedBackground;
            ManagerSelected = manager;
        }

        transform.Find(manager.ToString()).GetComponent<CEOButtonScript>().BackgroundImage.sprite = SelectedBackground;

        ES2.Save(manager.ToString(), CEOManagerSavestring);

        SettingsButtonScript.SetManager(manager);
    }
}
