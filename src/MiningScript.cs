/*
 * Shows mining feedback: two particle effects played on demand, and a countdown text that shows
 * seconds under a minute and whole minutes rounded up otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiningScript : MonoBehaviour
{
    public LINK LINK;
    public ParticleSystem ParticleSystem, CoinParticleSystem;
    public Text MiningText;

    public void PlayPS()
    {
        ParticleSystem.Play();
    }
    public void PlayPSCoin()
    {
        CoinParticleSystem.Play();
    }

    public void SetMiningText(int secondsremaining)
    {
        string[] texts = LINK.LanguageScript.GetMiningTimeLeft(secondsremaining < 60);
        // Example: 59 shows 59 with the under-a-minute words. 61 shows ceil(61 / 60) = 2 with the
        // other word pair.
        MiningText.text = texts[0] + " " + (secondsremaining < 60 ? secondsremaining : Mathf.CeilToInt(secondsremaining / 60f)) + " " + texts[1] + "...";
    }
}
