/*
 * Wraps Unity Ads rewarded videos. Start initializes the SDK once and loads the saved
 * VideoGeekSpecial flag. WatchAd plays a video only when one is ready, and it stores the caller's
 * delegate to run after the video finishes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdvertisementScript : MonoBehaviour
{
    string gameId = "YOUR_UNITY_ADS_GAME_ID";

    public bool VideoGeekSpecial;

    public LINK LINK;

    public delegate void AdFinishedDelegate();
    public AdFinishedDelegate FinishedAdDelegate;


    public void Start()
    {
        CheckIfInitialized();

        LoadVideoGeekSpecial();
    }

    public void LoadVideoGeekSpecial()
    {
        // The flag is false when the key was never saved; the Exists check keeps Load from reading
        // a missing key.
        VideoGeekSpecial = ES2.Exists(SpecialPack.SpecialPackages.VideoGeekSpecial.ToString()) && ES2.Load<bool>(SpecialPack.SpecialPackages.VideoGeekSpecial.ToString());
    }

    public void CheckIfInitialized()
    {
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameId);
        }
    }


    public void WatchAd(AdFinishedDelegate adfinished)
    {
        // When no video is ready nothing happens and the delegate is not stored, so the caller
        // gets no callback.
        if (GetIfRewardedVideoIsReady())
        {
            FinishedAdDelegate = adfinished;
            ShowRewardedVideoUnity();
        }
    }


    //Show ads
    void ShowRewardedVideoUnity()
    {
        var options = new ShowOptions { resultCallback = HandleShowResult_Unity };
        Advertisement.Show("rewardedVideo", options);
    }

    //Get if rewarded video is ready
    public bool GetIfRewardedVideoIsReady()
    {
           return Advertisement.IsReady();
    }


#region Unity Ads
  

    // Get callback result
    void HandleShowResult_Unity(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // Skipped or failed results run nothing; a finished video invokes the delegate stored
            // by the latest WatchAd.
            FinishedAdDelegate();
        }
    }

#endregion
}
