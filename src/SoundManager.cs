/*
 * Keeps the music and sound-effect volumes in PlayerPrefs, seeding defaults of 0.7 and 1.0 on
 * first run. It loads both values into two sliders at start and writes slider changes back, and
 * music changes are also passed to the Music object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
    Music m_music;
    Sounds m_sounds;

    public Slider musicSlider;
    public Slider soundsSlider;

    float m_musicVolume;

    void Awake()
    {
        // Seeding in Awake means the reads in Start always find a stored value.
        if(!PlayerPrefs.HasKey("MusicVolume"))
        {
            PlayerPrefs.SetFloat("MusicVolume", 0.7f);
        }
        if(!PlayerPrefs.HasKey("SoundsVolume"))
        {
            PlayerPrefs.SetFloat("SoundsVolume", 1.0f);
        }
    }

    void Start()
    {
        m_music = FindObjectOfType<Music>();
        m_sounds = FindObjectOfType<Sounds>();

        musicSlider.value = PlayerPrefs.GetFloat("MusicVolume");
        soundsSlider.value = PlayerPrefs.GetFloat("SoundsVolume");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MusicVolumeControl()
    {
        PlayerPrefs.SetFloat("MusicVolume", musicSlider.value);
        m_music.MusicVolume();
    }

    public void SoundsVolumeControl()
    {
        PlayerPrefs.SetFloat("SoundsVolume", soundsSlider.value);
    }

}
