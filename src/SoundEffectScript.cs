using UnityEngine;
using System.Collections;

/// <summary>
/// Plays short sound effects through pooled audio sources while sound is on: it maps enum values to
/// clips and deactivates each source once its clip has finished.
/// </summary>
public class SoundEffectScript : MonoBehaviour {

    AudioScript AudioScript;
    public enum AudioClips { Click, MoneyPop, Clock }

    public ObjectPoolCreator AudioPool;
    public AudioClip UpgradeClip, ClickClip, MoneyPopClip, ClockClip;
    public float SoundVolume = 100;

    void Awake() {
        AudioScript = GetComponent<AudioScript>();
    }

    public void PlayAudioClip(AudioClips audioclip) {
        if (AudioScript.GetIfSoundOn())
            StartCoroutine(PlayingClip(GetAudioClip(audioclip)));
    }

    IEnumerator PlayingClip(AudioClip clip) {
        GameObject audioSourceObject = AudioPool.GetObjectFromThisPool();
        // If the pool returns null, nothing plays.
        if (audioSourceObject != null)
        {
            AudioSource audioSource = audioSourceObject.GetComponent<AudioSource>();
            audioSource.volume = SoundVolume;
            audioSource.clip = clip;
            audioSource.Play();
            // Waits in real time, so a paused or scaled timescale does not stretch the wait before
            // the source is deactivated.
            yield return new WaitForSecondsRealtime(audioSource.clip.length);
            audioSource.gameObject.SetActive(false);
        }
    }

    public void SetVolume(int volume) {
        // Maps a 0–100 setting to the 0–1 range, e.g. 75 gives 0.75.
        SoundVolume = (float)volume / 100;
    }

    AudioClip GetAudioClip(AudioClips audioclip) {
        AudioClip sound = null;
        switch (audioclip)
        {
            case AudioClips.Click: sound = ClickClip; break;
            case AudioClips.Clock: sound = ClockClip; break;
            case AudioClips.MoneyPop: sound = MoneyPopClip; break;
        }
        // Values without a case return null.
        return sound;
    }

    public void PlayClick()
    {
        PlayAudioClip(AudioClips.Click);
    }
}
