/*
 * Plays background music as a shuffle without repeats. A coroutine refills the queue from
 * MusicTracks when it is empty, picks a random queued track and plays it on a pooled AudioSource.
 * It then removes that track from the queue and waits until a timer or a skip sets NextSong. Each
 * cycle ends by deactivating the source, returning it to the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MusicScript : MonoBehaviour
{

    public ObjectPoolCreator AudioPool;

    public AudioClip[] MusicTracks;

    public List<AudioClip> TracksToBePlayed;

    public AudioSource audioSource;

    AudioScript AudioScript;

    bool NextSong = false;

    public float MusicVolume = 100;

    private void Awake()
    {
        AudioScript = GetComponent<AudioScript>();
    }

    void Start ()
    {
        
    }

    public void PlayMusic()
    {
        StartCoroutine(PlayingMusic());
    }

    IEnumerator PlayingMusic()
    {
        while (true)
        {
            if(TracksToBePlayed.Count == 0)
            {
                FillMusicList();
            }
            // The upper bound is exclusive, so any queued index can be picked. MusicTracks needs
            // at least one clip.
            int numbertoplay = Random.Range(0, TracksToBePlayed.Count);
            audioSource = AudioPool.GetObjectFromThisPool().GetComponent<AudioSource>();
            audioSource.volume = MusicVolume / 100;
            audioSource.clip = TracksToBePlayed[numbertoplay];
            
            // With music off, the timer still runs for the clip's length, so the queue advances
            // silently.
            if(AudioScript.GetIfMusicOn())
                audioSource.Play();

            TracksToBePlayed.Remove(TracksToBePlayed[numbertoplay]);

            // Invoke counts scaled time, so the length is multiplied by timeScale. Example: a 120
            // s clip at timeScale 0.5 waits 60 scaled seconds, which is about 120 real seconds.
            Invoke("PlayNextSong", audioSource.clip.length * Time.timeScale);

            while (!NextSong)
            {
                // Polls once per real second, so the next track can start up to a second after the
                // flag is set.
                yield return new WaitForSecondsRealtime(1f);
            }

            // Drops a pending invoke when PlayNextSong was called early to skip a track.
            CancelInvoke();
            NextSong = false;
            audioSource.gameObject.SetActive(false);
        }
    }

    public void PlayNextSong()
    {
        NextSong = true;
    }

    void FillMusicList()
    {
        for (int i = 0; i < MusicTracks.Length; i++)
        {
            TracksToBePlayed.Add(MusicTracks[i]);
        }
    }

    public void SetVolume(int volume)
    {
        // Kept for the tracks that follow.
        MusicVolume = volume;

        if(audioSource == null)
        {
            audioSource = FindObjectOfType<NewMusicScript>().GetComponent<AudioSource>();
        }
        if (audioSource != null)
        {
            audioSource.volume = volume / 100f;
        }
    }
}
