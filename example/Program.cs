using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for the boot job. It builds the boot scene, enters play mode,
/// runs the frames of the loading time and prints what the player sees. The save folder is
/// EngineHost.SaveFolder (GAME_SAVE_DIR overrides it), so a second run reads what the first saved.
/// </summary>
public static class Program
{
    public static void Main()
    {
        LINK link = GameScene.Boot();
        EngineHost.Play();
        Console.WriteLine("Save folder: " + EngineHost.SaveFolder);
        Console.WriteLine("Loading screen shown: " + link.GAMEMANAGER.LoadingScreen.activeSelf);
        EngineHost.RunSeconds(3.5f);
        Console.WriteLine("Loading screen shown: " + link.GAMEMANAGER.LoadingScreen.activeSelf);
        Console.WriteLine("Map view shown: " + link.MapScript.transform.parent.parent.parent.gameObject.activeInHierarchy);
        for (int i = 0; i < link.MapProducts.childCount; i++)
        {
            Transform island = link.MapProducts.GetChild(i);
            if (island.gameObject.activeSelf)
                Console.WriteLine("  island " + island.name + ": " + (island.Find("QuestionMark").gameObject.activeSelf ? "locked"
                    : island.Find("Coins").gameObject.activeSelf ? "for sale" : "open"));
        }
        Console.WriteLine("Money: " + link.CreditScript.MoneyAmountText.text + link.CreditScript.MoneyNameText.text);
        Console.WriteLine("Unicash: " + link.CreditScript.UnicashAmountText.text + link.CreditScript.UnicashNameText.text);
        Console.WriteLine("Language: " + link.LanguageScript.Language + " (" + link.LanguageScript.LotScreenTitle.text + ")");
        WorkerScript ceo = link.SettingsButtonScript.PersonSlot.GetChild(0).GetComponent<WorkerScript>();
        Console.WriteLine("CEO shown: " + ceo.Manager);
        EngineHost.Quit();
        Console.WriteLine("Script errors: " + EngineHost.Errors.Count);
    }
}
