/*
 * Describes one achievement for display. Each constructor takes one of four category enums and
 * fills the title, description and icon, then decides whether the achievement is achieved. Credit
 * achievements compare the saved money from CreditScript against a fixed target and also fill in
 * progress text and a completion fraction. The other categories read a flag saved through ES2
 * under "Ach" plus the enum name, which the static Achieve overloads write. The static length
 * helpers count each enum's values so callers can size their loops and arrays.
 */
using ScottGarland;
using UnityEngine;

public class Achievement
{
    //Achievement Stuff
    public string Title = "Achievement failed to load!";
    /// <summary>
    /// The placeholder text remains when the parameterless constructor is used or when a
    /// constructor has no case for the value.
    /// </summary>
    public string Description = "Achievement failed to load!";

    public string Amount_Progress = "0";
    public string Amount_Needed = "0";

    /// <summary>
    /// Placeholder; only the credit constructor replaces it with real progress.
    /// </summary>
    public string ProgressionText = "999/10";

    public Sprite AchievementSprite;

    /// <summary>
    /// A fraction from 0 to 1, not 0 to 100; see GetPercentageCompleted.
    /// </summary>
    public float PercentageCompleted;

    public bool Achieved;

    /// <summary>
    /// These values are also the sibling indices of the achievement buttons and part of the list
    /// names, so reordering them changes which list each button opens.
    /// </summary>
    public enum AchievementType
    {
        BasicMedal = 0,
        SpecialMedal = 1,
        Earning = 2,
        Spending = 3,
        Event = 4,
    }

    /// <summary>
    /// Only the field matching the constructor used is set; the other three keep their enum's 0
    /// value.
    /// </summary>
    public CreditAchievements CreditAchievement;
    public ManagerAchievements ManagerAchievement;
    public EventAchievements EventAchievement;
    public SpecialAchievements SpecialAchievement;

    /// <summary>
    /// Enum names double as icon resource names and as parts of save keys, so renaming a value
    /// loses its sprite and its saved state.
    /// </summary>
    public enum CreditAchievements
    {
        MyFirstPaycheck = 0,
        BillionaireClub = 1,
    }

    public enum ManagerAchievements
    {
        MyFirstPromotion = 0,
    }

    public enum EventAchievements
    {
        HotdogEventStarted = 0,
        PizzaEventStarted = 1,
    }

    public enum SpecialAchievements
    {
        JoinedJetSetClub = 0,
    }


    //Constructor
    public Achievement()
    {
    }

    //Credit Achievements
    public Achievement(CreditAchievements achievement)
    {
        CreditAchievement = achievement;
        AchievementSprite = GetAchievementTypeSprite(achievement.ToString());

        // If no case matches, needed stays 0, and the final comparison then marks the achievement
        // achieved whenever money is not negative.
        BigInteger needed = 0;

        // Read once and shared by the progress text, the fraction and the achieved test.
        BigInteger CurrentMoney = CreditScript.LoadMoney(CreditScript.CreditTypes.Money);


        switch (achievement)
        {
            case CreditAchievements.MyFirstPaycheck:
                {
                    Title = "My First Paycheck!";
                    Description = "Earn $1000";

                    Amount_Progress = CurrentMoney.ToString();
                    Amount_Needed = "100000";

                    // Parsed from the same string stored in Amount_Needed, so the shown target and
                    // the compared target stay equal.
                    needed = new BigInteger(Amount_Needed);

                    // With 25000 money, 25000*100/100000 = 25, which gives 0.25.
                    PercentageCompleted = GetPercentageCompleted(CurrentMoney, needed);

                    ProgressionText = CreditScript.GetMoneyText(CurrentMoney) + " / " + CreditScript.GetMoneyText(needed);

                    break;
                }
            case CreditAchievements.BillionaireClub:
                {
                    Title = "Billionaire's Club!";
                    Description = "Reach $1 Billion";

                    Amount_Progress = CurrentMoney.ToString();
                    Amount_Needed = "100000000000";

                    needed = new BigInteger(Amount_Needed);

                    PercentageCompleted = GetPercentageCompleted(CurrentMoney, needed);
                    ProgressionText = CreditScript.GetMoneyText(CurrentMoney) + " / " + CreditScript.GetMoneyText(needed);

                    break;
                }
        }


        // Achieved is worked out from current money on each construction rather than read from a
        // saved flag.
        if (CurrentMoney >= needed)
        {
            Achieved = true;
        }
    }

    //Manager Achievements.
    public Achievement(ManagerAchievements achievement)
    {
        ManagerAchievement = achievement;
        AchievementSprite = GetAchievementTypeSprite(achievement.ToString());


        switch (achievement)
        {
            case ManagerAchievements.MyFirstPromotion:
                {
                    Title = "My First Promotion!";
                    Description = "Promote a manager.";

                    // This key must match the one that Achieve writes for the same enum value.
                    string AchievementName = "Ach" + achievement.ToString();

                    // With no saved key, Achieved keeps its default of false.
                    if (ES2.Exists(AchievementName))
                        Achieved = ES2.Load<bool>(AchievementName);

                    break;
                }
        }
    }


    /// <summary>
    /// Uses the same saved-flag lookup as the manager constructor, with one key per event value.
    /// </summary>
    public Achievement(EventAchievements achievement)
    {
        EventAchievement = achievement;
        AchievementSprite = GetAchievementTypeSprite(achievement.ToString());


        switch (achievement)
        {
            case EventAchievements.HotdogEventStarted:
                {
                    Title = "Hotdog Event!";
                    Description = "Start producing hotdogs!";

                    string AchievementName = "Ach" + achievement.ToString();

                    if (ES2.Exists(AchievementName))
                        Achieved = ES2.Load<bool>(AchievementName);


                    break;
                }
            case EventAchievements.PizzaEventStarted:
                {
                    Title = "Pizza Event!";
                    Description = "Start producing pizzas!";

                    string AchievementName = "Ach" + achievement.ToString();

                    if (ES2.Exists(AchievementName))
                        Achieved = ES2.Load<bool>(AchievementName);

                    break;
                }
        }
    }

    /// <summary>
    /// Uses the same saved-flag lookup as the manager constructor, with an empty description.
    /// </summary>
    public Achievement(SpecialAchievements achievement)
    {
        SpecialAchievement = achievement;
        AchievementSprite = GetAchievementTypeSprite(achievement.ToString());

        switch (achievement)
        {
            case SpecialAchievements.JoinedJetSetClub:
                {
                    Title = "Joined The Jet Club!";
                    Description = "";

                    string AchievementName = "Ach" + achievement.ToString();

                    if (ES2.Exists(AchievementName))
                        Achieved = ES2.Load<bool>(AchievementName);

                    break;
                }
        }
    }

    /// <summary>
    /// Counts enum values rather than taking the highest one, so callers that cast loop indices
    /// back to the enum need values that are 0-based and have no gaps.
    /// </summary>
    public static int GetAchievementTypeLength()
    {
        return System.Enum.GetValues(typeof(AchievementType)).Length;
    }

    public static int Get_CreditAchievements_Length()
    {
        return System.Enum.GetValues(typeof(CreditAchievements)).Length;
    }

    public static int Get_ManagerAchievements_Length()
    {
        return System.Enum.GetValues(typeof(ManagerAchievements)).Length;
    }

    public static int Get_EventAchievements_Length()
    {
        return System.Enum.GetValues(typeof(EventAchievements)).Length;
    }

    public static int Get_SpecialAchievements_Length()
    {
        return System.Enum.GetValues(typeof(SpecialAchievements)).Length;
    }

    /// <summary>
    /// Writes the flag that the matching constructor reads; credit achievements have no overload
    /// because they are computed from money.
    /// </summary>
    public static void Achieve (ManagerAchievements achievement)
    {
        string AchievementName = "Ach" + achievement.ToString();
        ES2.Save(true, AchievementName);
    }

    public static void Achieve(EventAchievements achievement)
    {
        string AchievementName = "Ach" + achievement.ToString();
        ES2.Save(true, AchievementName);
    }

    public static void Achieve(SpecialAchievements achievement)
    {
        string AchievementName = "Ach" + achievement.ToString();
        ES2.Save(true, AchievementName);
    }

    /// <summary>
    /// Loads the icon by enum name from a Resources folder; Resources.Load returns null when no
    /// sprite has that name.
    /// </summary>
    public static Sprite GetAchievementTypeSprite(string ach_name)
    {
        return Resources.Load<Sprite>("sprites/UI/Achievements/Icons/" + ach_name);
    }

    /// <summary>
    /// Integer division truncates, so progress 99999 of 100000 gives 99. Capping at 100 keeps the
    /// value small enough for ToInt32 when progress far exceeds the target.
    /// </summary>
    public float GetPercentageCompleted(BigInteger progress, BigInteger needed)
    {
        BigInteger multiplied = (progress * 100) / needed;

        if (multiplied > 100)
            multiplied = 100;

        // Dividing by 100f turns the whole percent into a 0 to 1 fraction, so 99 becomes 0.99.
        return BigInteger.ToInt32(multiplied) / 100f;
    }
}
