/*
 * Holds the list of hire rows for one manager slot. SetManagerOptions records which slot is being
 * filled: a lot manager with its LotScript, or a bag or box manager with its TransportScript. A
 * row's Hire calls HireManager, which puts the manager into that slot and closes the panel.
 * HireManager then raises the saved hire count, recalculates idle cash for the open product's area
 * and rebuilds the rows, so the prices reflect the new count.
 */
using UnityEngine;
using System;

public class ManagerOptions : MonoBehaviour {
    private LotScript LotScript;
    private TransportScript TransportScript;
    private Managers Manager;
    public Transform AreaContent;
    public GAMEMANAGER GAMEMANAGER;


    public enum Managers { LotManager, BagManager, BoxManager }

    public void SetManagerOptions(LotScript script)
    {
        Manager = Managers.LotManager;

        LotScript = script;
    }
    public void SetManagerOptions(TransportScript script, Managers manager)
    {
        Manager = manager;

        TransportScript = script;

    }

    public void HireManager(ManagersScript.Managers manager)
    {
        if (Manager == Managers.LotManager)
        {
            HireLotManager(manager);
        }
        else if (Manager == Managers.BagManager)
        {
            HireBagManager(manager);
        }
        else if (Manager == Managers.BoxManager)
        {
            HireBoxManager(manager);
        }

        ManagersScript.AddToHiredAmount(manager);

        // The area is the child of AreaContent named after the open product.
        AreaContent.Find(GAMEMANAGER.ProductOpen.ToString()).GetComponent<AreaScript>().GetIdleCash();

        SetupManagers(GAMEMANAGER.ProductOpen);
    }




    public void HireLotManager(ManagersScript.Managers manager)
    {
        if(LotScript != null)
        {
            LotScript.SetManager(true, manager, 0);
        }
        // Closes the panel three levels above this list.
        transform.parent.parent.parent.gameObject.SetActive (false);
    }
    public void HireBagManager (ManagersScript.Managers manager)
    {
        if (TransportScript != null)
        {
            TransportScript.SetBagManager(true, manager, 0);
        }
        transform.parent.parent.parent.gameObject.SetActive(false);

    }
    public void HireBoxManager(ManagersScript.Managers manager)
    {

        if (TransportScript != null)
        {
            TransportScript.SetBoxManager(true, manager, 0);
        }
        transform.parent.parent.parent.gameObject.SetActive(false);

    }


    public void SetupManagers()
    {
        SetupManagers(AreaScript.Products.Watermelon);
    }
    public void SetupManagers (AreaScript.Products product)
    {
        // Counting down keeps the lower indexes valid while deleting. Child 0 survives as the
        // template that every new row is cloned from. DestroyImmediate shrinks childCount at once,
        // so each clone lands at sibling index i.
        for (int i = transform.childCount-1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }
        float ManagerOptionHeight = transform.GetChild(0).GetComponent<RectTransform>().rect.height;
        
        transform.GetChild(0).GetComponent<ManagerOption>().SetupManager(0, product);

        int amountofmanagers = Enum.GetValues(typeof(ManagersScript.Managers)).Length;

        // The enum has 14 values, None included. The template is row 0 and this loop adds rows 1
        // to 12, giving 13 rows for the 13 real managers.
        for (int i = 1; i < amountofmanagers-1; i++)
        {
            GameObject instance = Instantiate(transform.GetChild(0).gameObject, this.transform);

            instance.GetComponent<ManagerOption>().SetupManager( i, product);
            instance.SetActive(true);

            instance.transform.localPosition = new Vector3(0, -ManagerOptionHeight * i, 0);
        }

        RectTransform rt = this.GetComponent<RectTransform>();
        // The content height is the row height times the enum count, which is 14 with the current
        // enum.
        rt.sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x, (ManagerOptionHeight*amountofmanagers));
    }
}
