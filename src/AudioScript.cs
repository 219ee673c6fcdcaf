/*
 * Keeps the sound and music switches and volumes, loading them from ES2 on Awake and saving each
 * change under the same keys. Sound settings are only stored and read through the getters. Music
 * is applied to MusicSource, whose volume becomes MusicVolume when on and 0 when off.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioScript : MonoBehaviour
{
    MusicScript MusicScript;

    public AudioSource MusicSource;

    bool SoundOn = true;
    float SoundVolume = 0.5f;
    bool MusicOn = true;
    float MusicVolume = 0.5f;

    void Awake()
    {
        MusicScript = GetComponent<MusicScript>();

        LoadAudioOptions();
    }

    void LoadAudioOptions()
    {
        if (ES2.Exists("SoundOn"))
        {
            SoundOn = ES2.Load<bool>("SoundOn");
        }
        else
        {
            SoundOn = true;
        }

        // Loaded before the music is switched on, which applies it.
        if (ES2.Exists("MusicVolume"))
        {
            MusicVolume = ES2.Load<float>("MusicVolume");
        }

        if (ES2.Exists("MusicOn"))
        {
            // SetMusic also saves the loaded value back and applies the volume.
            SetMusic(ES2.Load<bool>("MusicOn"));
        }
        else
        {
            SetMusic(true);
        }

        if (ES2.Exists("SoundVolume"))
        {
            SoundVolume = ES2.Load<float>("SoundVolume");
        }
        else
        {
            SoundVolume = 0.5f;
        }
    }

    public bool GetIfSoundOn()
    {
        return SoundOn;
    }

    public bool GetIfMusicOn()
    {
        return MusicOn;
    }

    public float GetSoundVolume()
    {
        return SoundVolume;
    }

    public float GetMusicVolume()
    {
        return MusicVolume;
    }

    public void ToggleSound()
    {
        SetSound(!SoundOn);
    }

    public void ToggleMusic()
    {
        SetMusic(!MusicOn);
    }

    public void SetSoundVolume(float volume)
    {
        SoundVolume = volume;

        ES2.Save(SoundVolume, "SoundVolume");
    }

    public void SetMusicVolume(float volume)
    {
        MusicVolume = volume;

        ES2.Save(MusicVolume, "MusicVolume");

        // The new volume is applied through SetMusic, which also saves MusicOn again.
        SetMusic(MusicOn);
    }

    public void SetSound(bool on)
    {
        SoundOn = on;

        ES2.Save(on, "SoundOn");
    }

    public void SetMusic(bool on)
    {
        MusicOn = on;

        ES2.Save(on, "MusicOn");

        // An unassigned source is taken from the NewMusicScript object in the scene.
        if (MusicSource == null)
        {
            MusicSource = FindObjectOfType<NewMusicScript>().GetComponent<AudioSource>();
        }

        // Music on plays at the MusicVolume setting; off is volume 0.
        if (MusicSource != null)
            MusicSource.volume = on ? MusicVolume : 0;
    }
}
