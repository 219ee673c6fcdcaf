/*
 * Binds one on/off switch to either sound or music in AudioScript, chosen by AudioType. Start
 * reads the stored setting, and each press flips it, relabels the switch and pushes the value
 * back.
 */
using UnityEngine;
using UnityEngine.UI;

public class AR_AudioOption : MonoBehaviour {

    /// <summary>
    /// Local copy that SwitchAudioButton inverts; Start replaces it with the value from
    /// AudioScript.
    /// </summary>
    bool audio_on = true;

    public AudioScript AudioScript;

    public Transform Switch;

    public enum audiotypes
    {
        sound,
        music
    }

    public audiotypes AudioType;

	// Use this for initialization
	void Start ()
    {
        if (AudioType == audiotypes.sound)
        {
            SetAudioOption(AudioScript.GetIfSoundOn());
        }
        else
        {
            SetAudioOption(AudioScript.GetIfMusicOn());
        }

		
	}

    public void SwitchAudioButton()
    {
        SetAudioOption(!audio_on);
    }

    void SetAudioOption(bool on)
    {
        audio_on = on;

        Switch.GetChild(0).GetComponent<Text>().text = on ? "On" : "Off";

        //if on, then set audio to mute = false
        //else set audio to mute = true;
        if (AudioType == audiotypes.sound)
        {
            AudioScript.SetSound(on);
        }
        else
        {
            AudioScript.SetMusic(on);
        }
    }
	
}
