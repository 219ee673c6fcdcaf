/*
 * Drives a collapsible achievements panel whose height FixedUpdate eases toward TargetHeight on
 * each physics step. OpenAchievements shows one category's list and sets the full height. Pressing
 * the category that is already open collapses the panel instead. CloseAchievementScreen and
 * OnEnable reset the target to zero, and SetOpen shows the close button only while the panel is
 * open. Awake must find AchievementView before OnEnable and FixedUpdate resize it. Setup
 * separately rebuilds the button list so there is one button per achievement type.
 */
using UnityEngine;
using UnityEngine.UI;

public class AR_Achievements : MonoBehaviour
{
    RectTransform AchievementView;

    public GameObject CloseButton;

    /// <summary>
    /// Height units per physics step, so with Speed 1 and fullheight 1140 a full open takes 1140
    /// fixed steps.
    /// </summary>
    public float Speed = 1f;
    float TargetHeight;
    float fullheight = 1140f;

    bool Open;

    Achievement.AchievementType AchievementsOpen;

	// Use this for initialization
	public void Setup()
    {

        // Every child but the first is destroyed, and that first child is the template that is
        // reused and cloned below.
        Transform listtransform = transform.GetChild(0);

        //destroy all children but the first
        for (int i = listtransform.childCount - 1; i > 0; i--)
            DestroyImmediate(listtransform.GetChild(i).gameObject);

        //Set up list
	    for (int i = 0; i < Achievement.GetAchievementTypeLength(); i++)
        {
            GameObject newbutton = listtransform.GetChild(0).gameObject;

            // Index 0 reuses the template instead of cloning it, so with five types four clones
            // are added.
            if (i != 0)
                newbutton = Instantiate(listtransform.GetChild(0).gameObject, listtransform);

            SetImage(newbutton.GetComponent<Image>(), i);
            
        }

	}

    void SetImage(Image image, int index)
    {

    }
	
    private void Awake()
    {
        AchievementView = transform.Find("AchievementView").GetComponent<RectTransform>();
        AchievementView.gameObject.SetActive(true);
    }

    // Use this for initialization
    void OnEnable ()
    {
        TargetHeight = 0;
        SetOpen(false);
        AchievementView.sizeDelta = new Vector2(AchievementView.sizeDelta.x, TargetHeight);
	}

    public void OpenAchievements(Achievement.AchievementType achievementType)
    {
        // A second press on the category already shown closes the panel; any other press switches
        // lists and opens fully.
        if (Open && achievementType == AchievementsOpen)
        {
            TargetHeight = 0;
            SetOpen(false);
        }
        else
        {
            // Expects one child per category named list_ plus the enum name, such as list_Earning,
            // under the view's first grandchild.
            Transform type_list = AchievementView.GetChild(0).GetChild(0);

            //Disable all lists
            for (int i = 0; i < type_list.childCount; i++)
            {
                type_list.GetChild(i).gameObject.SetActive(false);
            }

            //Activate the list called for
            type_list.Find("list_"+achievementType.ToString()).gameObject.SetActive(true);

            TargetHeight = fullheight;
            SetOpen(true);
        }

        // Stored on both paths, because the toggle test above compares it together with Open.
        AchievementsOpen = achievementType;
    }

    public void SetOpen(bool open)
    {
        Open = open;
        CloseButton.SetActive(open);
    }

    private void FixedUpdate()
    {
        AchievementView.sizeDelta = new Vector2(AchievementView.sizeDelta.x, Mathf.MoveTowards(AchievementView.sizeDelta.y, TargetHeight, Speed));
    }

    public void CloseAchievementScreen()
    {
        TargetHeight = 0;
        SetOpen(false);
    }
}
