/*
 * Opens the achievement category matching this button's sibling position in its parent.
 */
using UnityEngine;

public class AR_AchievementButton : MonoBehaviour
{

	public void Press()
    {
        transform.parent.GetComponentInParent<AR_Achievements>().OpenAchievements((Achievement.AchievementType)transform.GetSiblingIndex());
    }
}
