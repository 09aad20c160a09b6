using UnityEngine;

/// <summary>
/// Background music of a scene at the stored "MusicVolume", which SoundManager writes.
/// </summary>
public class Music : MonoBehaviour
{
    public AudioSource audioSource;
    // Треки
    public AudioClip[] tracks;

    void Start()
    {
        audioSource.clip = tracks[0];
        MusicVolume();
        audioSource.Play();
    }

    public void MusicVolume()
    {
        audioSource.volume = PlayerPrefs.GetFloat("MusicVolume");
    }

    public void ChangeMusic(int index)
    {
        audioSource.clip = tracks[index];
        audioSource.Play();
    }
}
