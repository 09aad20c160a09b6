/*
 * Switches the main menu's UI Text labels between Russian and English, keeping the choice in
 * PlayerPrefs under the key "Language" as "Rus" or "Eng". Awake saves a default based on the
 * system language only when no choice is stored yet. Start then fills every label through
 * ChangeMenuLang. The Rus and Eng handlers overwrite the saved value and repaint at once, so the
 * choice survives restarts and is the same value the other panel scripts read when they fill their
 * own labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLang : MonoBehaviour
{
    [Header("Название игры")]
    public Text seasonName;

    [Header("Кнопки")]
    public Text startB;
    public Text conteB;
    public Text restartB;
    public Text settingsB;
    public Text aboutB;
    public Text exitB;
    public Text restartYesB;
    public Text restartNoB;
    public Text exiYesB;
    public Text exitNoB;
    public Text soundsB;
    public Text musicB;
    public Text languageB;
    public Text rusB;
    public Text engB;
    /// <summary>
    /// Every element gets the same back-button label. An empty array simply skips the loops, but
    /// each element that is present must be assigned, or setting its text throws.
    /// </summary>
    public Text[] backB;

    [Header("Названия разделов")]
    public Text soundN;
    public Text musicN;
    public Text langN;
    public Text settingsN;
    public Text aboutN;
    public Text restartN;
    public Text exitN;

    [Header("Тексты об игре")]
    public Text aboutAutor;
    public Text aboutMusic;
    public Text aboutSounds;
    public Text privacyPolicy;

    private void Awake()
    {
        // Runs only when nothing is stored yet, such as on first launch or after the preferences
        // are cleared, so an existing choice is never overwritten here. Because Awake precedes
        // Start, the key already exists by the time ChangeMenuLang reads it.
        if (!PlayerPrefs.HasKey("Language"))
        {
            // Ukrainian and Belarusian systems also get the Russian texts, all others the English.
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
            {
                PlayerPrefs.SetString("Language", "Rus");
            }
            else
            {
                PlayerPrefs.SetString("Language", "Eng");
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        ChangeMenuLang();
    }

    /// <summary>
    /// Saving before repainting is what lets ChangeMenuLang read the new value. The other language
    /// scripts shown here only re-read the key in their own Start or when their Change method is
    /// called, so their labels keep the old language until then.
    /// </summary>
    public void Rus()
    {
        PlayerPrefs.SetString("Language", "Rus");
        ChangeMenuLang();
    }

    public void Eng()
    {
        PlayerPrefs.SetString("Language", "Eng");
        ChangeMenuLang();
    }

    /// <summary>
    /// Rewrites every label from one of two hard-coded tables. A stored value other than "Rus" or
    /// "Eng", for example the empty string GetString returns for a missing key, matches neither
    /// branch and leaves all labels unchanged.
    /// </summary>
    public void ChangeMenuLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus")
        {
            seasonName.text = "Записки старателя";

            startB.text = "Начать";
            conteB.text = "Продолжить";
            restartB.text = "Начать заново";
            settingsB.text = "Настройки";
            aboutB.text = "Об игре";
            exitB.text = "Выход";
            soundsB.text = "Звуки";
            musicB.text = "Музыка";
            languageB.text = "Язык";
            restartYesB.text = "Да";
            restartNoB.text = "Нет";
            exiYesB.text = "Да";
            exitNoB.text = "Нет";
            // The two language buttons show each language in its own script in both branches, so a
            // player can find their language whichever one is active.
            rusB.text = "Русский";
            engB.text = "English";

            soundN.text = "Громкость звуков";
            musicN.text = "Громкость музыки";
            langN.text = "Язык";
            settingsN.text = "Настройки";
            aboutN.text = "Об игре";
            restartN.text = "Начать новую игру?";
            exitN.text = "Выйти из игры?";

            aboutAutor.text = "Разработчик: EllaVik\n Все права защищены";
            aboutMusic.text = "Музыка:\n https://www.bensound.com";
            aboutSounds.text = "Звуки:\n https://www.freesound.org";
            privacyPolicy.text = "Политика конфиденциальности";

            for (int i = 0; i < backB.Length; i++)
            {
                backB[i].text = "Назад";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng")
        {
            seasonName.text = "Gold miner's notes";

            startB.text = "Start";
            conteB.text = "Continue";
            restartB.text = "Restart";
            settingsB.text = "Settings";
            aboutB.text = "About game";
            exitB.text = "Exit";
            soundsB.text = "Sounds";
            musicB.text = "Music";
            languageB.text = "Language";
            restartYesB.text = "Yes";
            restartNoB.text = "No";
            exiYesB.text = "Yes";
            exitNoB.text = "No";
            // Same labels as the Russian branch, so switching language never renames the language
            // buttons themselves.
            rusB.text = "Русский";
            engB.text = "English";

            soundN.text = "Sound volume";
            musicN.text = "Music volume";
            langN.text = "Language";
            settingsN.text = "Settings";
            aboutN.text = "About the game";
            restartN.text = "Start a new game?";
            exitN.text = "Quit the game?";

            aboutAutor.text = "Developer: EllaVik\n All rights reserved";
            aboutMusic.text = "Music:\n https://www.bensound.com";
            aboutSounds.text = "Sounds:\n https://www.freesound.org";
            privacyPolicy.text = "Privacy policy";

            for (int i = 0; i < backB.Length; i++)
            {
                backB[i].text = "Back";
            }
        }
    }
}
