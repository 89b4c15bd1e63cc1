/*
 * Plays clips through source and music through bgm, checking the saved mute setting each time.
 * PlayAudio does nothing when muted; PlayBGM stops the music when muted and starts it otherwise.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource source;

    public AudioSource bgm;

    // One clip a MusicName.
    public AudioClip[] clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlayAudio(MusicName name)
    {
        if (!SetManager.Instance.SoundMute)
        {
            // clips needs an entry for each MusicName value, or this indexing throws.
            source.clip = clips[(int)name];
            source.Play();
        }
    }

    public void PlayBGM()
    {
        if (SetManager.Instance.SoundMute)
        {
            bgm.Stop();
        }
        else
        {
            bgm.Play();
        }
    }
}
