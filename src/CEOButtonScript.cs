/*
 * One entry in the manager list. Setup binds a manager, names the GameObject after it and fills in
 * the head image and name. While enabled it shows the level and refreshes an XP slider every two
 * seconds. Select reports the manager to the parent CEOManagerList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CEOButtonScript : MonoBehaviour
{
    public ManagersScript.Managers Manager;
    public Image HeadImage;
    public Text LevelText;
    public Text NameText;
    public bool Selected;
    public Image BackgroundImage;
    public Slider Slider;

    public void Setup(ManagersScript.Managers manager)
    {
        Manager = manager;
        // The name must equal the enum's ToString, because CEOManagerList.SetSelected finds
        // buttons with transform.Find on that string.
        gameObject.name = manager.ToString();
        SetHeadImage();

        NameText.text = ManagersScript.GetManagerSpecs(Manager).Name;
    }

    private void OnEnable()
    {
        SetLevel();
        // The loop never ends on its own; Unity stops it when the object is disabled, and each
        // OnEnable starts a fresh one.
        StartCoroutine(CheckingXp());
    }

    IEnumerator CheckingXp()
    {
        while (true)
        {
            Slider.value = ManagersScript.GetBarValue(ManagersScript.GetManagerLevel(Manager), ManagersScript.GetManagerLevelXp(Manager));
            yield return new WaitForSeconds(2);
        }
    }

    void Start()
    {
        SetHeadImage();
    }

    public void SetLevel()
    {
        // The stored level is zero-based, so it is shown one higher.
        LevelText.text = (ManagersScript.GetManagerLevel(Manager) + 1).ToString();
    }

    public void Select()
    {
        GetComponentInParent<CEOManagerList>().SetSelected(Manager);
    }

    public void SetHeadImage()
    {
        HeadImage.sprite = FromResources.GetManagerHeadoptionSprite(Manager, WorkerScript.GetManagerTheme(Manager));
        HeadImage.SetNativeSize();
        // Native size is scaled to 80%, e.g. 100x120 becomes 80x96.
        HeadImage.GetComponent<RectTransform>().sizeDelta = HeadImage.GetComponent<RectTransform>().sizeDelta * 0.8f;
    }
}
