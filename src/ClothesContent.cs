/*
 * Fills a list with one selectable button per Theme value and saves the player's chosen theme for
 * one manager. Setup keeps the first child as a template and clones it for each further theme.
 * Select stores the picked child's name and refreshes the head images and the settings view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothesContent : MonoBehaviour
{
    public LINK LINK;
    public ManagersScript.Managers Manager;

    public string[] Themes;
    public string Selected;

    public Transform HeadOptions;
    public Transform HR_HeadOptions;

    public void Setup()
    {
        Themes = new string[System.Enum.GetValues(typeof(Theme)).Length];
        // The cast from an index assumes the Theme values run 0, 1, 2 and so on without gaps,
        // which holds for the two values shown.
        for (int i = 0; i < Themes.Length; i++) Themes[i] = ((Theme)i).ToString();
        // Destroying from the last child down keeps the indices still to be visited valid; child 0
        // survives as the template.
        for (int i = transform.childCount - 1; i > 0; i--) DestroyImmediate(transform.GetChild(i).gameObject);
        for (int i = Themes.Length, j = 0; j < i; j++)
        {
            if (j != 0)
            {
                GameObject newitem = Instantiate(transform.GetChild(0).gameObject, transform);
                newitem.SetActive(true);
            }
            transform.GetChild(j).gameObject.name = Themes[j]; //Changes name to match textureset names
            transform.GetChild(j).GetComponent<ClothesContentButtonScript>().Setup(Resources.Load<Sprite>("sprites/UI/customization/" + Themes[j]), Resources.Load<Sprite>("sprites/UI/customization/" + Themes[j] + "Bg"));
        }
    }

    public enum Theme
    {
        None,
        Halloween2018
    }

    public void Select(int index)
    {
        Selected = transform.GetChild(index).name;
        // The theme name is saved under the manager's name followed by "Custom", so each manager
        // keeps its own choice.
        ES2.Save(Selected, Manager.ToString() + "Custom");
        HeadOptions.Find(Manager.ToString()).GetComponent<CEOButtonScript>().SetHeadImage();
        HR_HeadOptions.Find(Manager.ToString()).GetComponent<ManagerOption>().SetHeadImage();
        LINK.SettingsButtonScript.SetManager(Manager);
    }
}
