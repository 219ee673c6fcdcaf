using ScottGarland;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;



public class AchievementsScript_ : MonoBehaviour
{
    public List<Achievement> List_Achievements = new List<Achievement>();

    //Bool arrays that determines if an achievement have been earned
    bool[] CreditAchievements;
    bool[] ManagerAchievements;
    bool[] EventAchievements;
    bool[] SpecialAchievements;

    public CreditScript CreditScript;
    public AchievementNotificationScript AchievementNotificationScript;

    bool loginSuccessful = false;

    #if UNITY_ANDROID

    static System.Action<bool> rm;

#endif

    // Use this for initialization
    void Start ()
    {

        SetAchievementBools();

        CheckAchievements(true);
        StartCoroutine(CheckingAchievements());
    }

    // Achievements earned during play are found here and shown in the banner.
    System.Collections.IEnumerator CheckingAchievements()
    {
        while (true)
        {
            yield return new WaitForSeconds(2);
            CheckAchievements(false);
        }
    }
	



    /*************************
	 * 
	 *	Online Play Service
	 *	
	 *************************/

    public void Login()
    {
#if UNITY_ANDROID
            Social.localUser.Authenticate((bool success)=> 
            {
                return;
            });
#endif

    }

    public void ShowAchievements()
    {

        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboards()
    {
    }

    public void SetMoneyLeaderboard(BigInteger amount)
    {
        if (amount > long.MaxValue)
            amount = long.MaxValue;

        long amount_short = BigInteger.ToInt64(amount);
    }

    //Bools
    void SetAchievementBools()
    {
        CreditAchievements = new bool[Achievement.Get_CreditAchievements_Length()];
        ManagerAchievements = new bool[Achievement.Get_ManagerAchievements_Length()];
        EventAchievements = new bool[Achievement.Get_EventAchievements_Length()];
        SpecialAchievements = new bool[Achievement.Get_SpecialAchievements_Length()];
    }

    void CheckAchievements(bool first)
    {
        CheckCreditAchievements(first);
        CheckManagerAchievements(first);
        CheckEventAchievements(first);
        CheckSpecialAchievements(first);
    }


    //Credit Achievements:
    public void CheckCreditAchievements(bool firstcheck)
    {

        for (int i = 0; i < Achievement.Get_CreditAchievements_Length(); i++)
        {
            if (!CreditAchievements[i] || firstcheck)
            {
                Achievement NewAchievement = new Achievement((Achievement.CreditAchievements)i);

                if (NewAchievement.Achieved)
                {
                    if (!firstcheck)
                    {
                        if (!ES2.Exists(NewAchievement.CreditAchievement.ToString() + "Achieved"))
                        {
                            AchievementNotificationScript.AddNotification(NewAchievement);
                        }
                    }

                    ES2.Save(true, NewAchievement.CreditAchievement.ToString() + "Achieved");

                    CreditAchievements[i] = NewAchievement.Achieved;
                }
            }
        }
    }

    public void CheckManagerAchievements(bool firstcheck)
    {
        for(int i = 0; i < Achievement.Get_ManagerAchievements_Length(); i++)
        {
            CheckManagerAchievement((Achievement.ManagerAchievements)i, firstcheck);
        }
    }

    void CheckManagerAchievement(Achievement.ManagerAchievements achievement, bool firstcheck)
    {
        int index = (int)achievement;

        if (!ManagerAchievements[index] || firstcheck)
        {
            Achievement NewAchievement = new Achievement((Achievement.ManagerAchievements)index);

            if (NewAchievement.Achieved)
            {
                if (!firstcheck)
                {
                    if (!ES2.Exists(NewAchievement.ManagerAchievement.ToString() + "Achieved"))
                    {
                        AchievementNotificationScript.AddNotification(NewAchievement);
                    }
                }

                ES2.Save(true, NewAchievement.ManagerAchievement.ToString() + "Achieved");

                ManagerAchievements[index] = NewAchievement.Achieved;
            }
        }
    }

    public void CheckEventAchievements(bool firstcheck)
    {
        for (int i = 0; i < Achievement.Get_EventAchievements_Length(); i++)
        {
            CheckEventAchievement((Achievement.EventAchievements)i, firstcheck);
        }
    }

    void CheckEventAchievement(Achievement.EventAchievements achievement, bool firstcheck)
    {
        int index = (int)achievement;

        if (!EventAchievements[index] || firstcheck)
        {
            Achievement NewAchievement = new Achievement((Achievement.EventAchievements)index);


            if (NewAchievement.Achieved)
            {
                if (!firstcheck)
                {
                    if (!ES2.Exists(NewAchievement.EventAchievement.ToString() + "Achieved"))
                    {
                        AchievementNotificationScript.AddNotification(NewAchievement);
                    }
                }

                ES2.Save(true, NewAchievement.EventAchievement.ToString() + "Achieved");

                EventAchievements[index] = NewAchievement.Achieved;
            }
        }
    }

    public void CheckSpecialAchievements(bool firstcheck)
    {
        for (int i = 0; i < Achievement.Get_SpecialAchievements_Length(); i++)
        {
            CheckSpecialAchievements((Achievement.SpecialAchievements)i, firstcheck);
        }
    }

    void CheckSpecialAchievements(Achievement.SpecialAchievements achievement, bool firstcheck)
    {
        int index = (int)achievement;

        if (!SpecialAchievements[index] || firstcheck)
        {
            Achievement NewAchievement = new Achievement((Achievement.SpecialAchievements)index);

            if (NewAchievement.Achieved)
            {
                if (!firstcheck)
                {
                    if (!ES2.Exists(NewAchievement.SpecialAchievement.ToString() + "Achieved"))
                    {
                        AchievementNotificationScript.AddNotification(NewAchievement);
                    }
                }

                ES2.Save(true, NewAchievement.SpecialAchievement.ToString() + "Achieved");

                SpecialAchievements[index] = NewAchievement.Achieved;
            }
        }
    }
}
