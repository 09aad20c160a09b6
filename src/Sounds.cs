/*
 * Holds the UI sound clips and plays them at the main camera's position. It reads the
 * sound-effects volume from PlayerPrefs on each call, so a slider change applies to the next clip
 * played.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
    public static Sounds Instance;

    public AudioClip menuButtonSound;
    public AudioClip backMenuButtonSound;
    public AudioClip getButtonSound;
    public AudioClip clickerSound;
    public AudioClip toggleSound;


    /// <summary>
    /// Keeps the first instance in the static field and across scene loads; any later copy destroys
    /// its own GameObject.
    /// </summary>
    void InstantiateController()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this);
        }

        else if (this != Instance)
        {
            Destroy(gameObject);
        }
    }

    public void ToggleSound()
    {
        // Camera.main must exist when any of these play methods is called.
        AudioSource.PlayClipAtPoint(toggleSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
    }

    public void PageUpSound()
    {
        AudioSource.PlayClipAtPoint(menuButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
    }

    public void PageDownSound()
    {
        AudioSource.PlayClipAtPoint(backMenuButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
    }

    public void ClickerSound()
    {
        AudioSource.PlayClipAtPoint(clickerSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
    }

    public void ButtonSound()
    {
        // Plays the same clip as PageUpSound.
        AudioSource.PlayClipAtPoint(menuButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
    }


}
