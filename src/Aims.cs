/*
 * Tracks a set of purchasable goals, each a GameObject whose state lives in PlayerPrefs under a
 * key built from "AimItem" and the object's string form: 1 means still available, 0 means
 * completed or hidden. Awake seeds missing flags and keeps the sixth goal hidden until
 * MoneyForRent unlocks it. Buying a goal deducts its gold and likes prices and plays its
 * animation; a second later the goal is hidden. The code then checks whether exactly three goals
 * are done and whether none remain, and in the latter case it opens the next season panel and
 * saves that state so Start reopens it on later loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Aims : MonoBehaviour
{

    private Sounds m_sounds;
    private Music m_music;

    public GameObject nextSeasonPanel;
    public GameObject threeAimsPanel;
    public GameObject rentPanel;
    public GameObject normalExitButton;
    public GameObject loserExitButton;

    [Header("Товары:")]
    public GameObject[] aimItem;

    [Header("Кнопки:")]
    public Button[] aimGetButton;

    [Header("Золото:")]
    public float[] aimPrice;

    [Header("Лайки:")]
    public int[] aimLikesPrice;

    private float m_gold;
    private int m_likes;

    void Awake()
    {
        AimItemActive();
        if (!PlayerPrefs.HasKey("AimCount"))
        {
            PlayerPrefs.SetInt("AimCount", 0);
        }
    }
    
    void Start()
    {
        m_sounds = FindObjectOfType<Sounds>();
        m_music = FindObjectOfType<Music>();
        if (PlayerPrefs.GetString("NextSeason") == "On")
        {
            nextSeasonPanel.SetActive(true);
        }
    }

    private void AimItemActive()
    {
        for (int i = 0; i < aimItem.Length; i++)
        {
            // Only missing keys are set, so completed goals stay at 0 across loads.
            if (!PlayerPrefs.HasKey("AimItem" + aimItem[i]))
            {
                PlayerPrefs.SetInt("AimItem" + aimItem[i], 1);
            }
        }
        // Until MoneyForRent sets ShowLastAim, the sixth goal is forced to 0 on every load, which
        // requires aimItem to hold at least six entries.
        if (!PlayerPrefs.HasKey("ShowLastAim"))
        {
            PlayerPrefs.SetInt("AimItem" + aimItem[5], 0);
        }
    }

    public void IsGoldEnoughForAimBuy()
    {
        m_gold = PlayerPrefs.GetFloat("Gold");
        m_likes = PlayerPrefs.GetInt("Likes");

        // aimPrice and aimLikesPrice are indexed by button position, so both must be at least as
        // long as aimGetButton.
        for (int i = 0; i < aimGetButton.Length; i++)
        {
            // Both currencies must cover the price; for example, 150 gold and 10 likes against a
            // price of 100 gold and 20 likes leaves the button non-interactable.
            if (m_gold >= aimPrice[i] && m_likes >= aimLikesPrice[i])
            {
                aimGetButton[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                aimGetButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void IsAimItemActive()
    {
        for (int i = 0; i < aimItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("AimItem" + aimItem[i]) == 1)
            {
                aimItem[i].SetActive(true);
            }
            else
            {
                aimItem[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns true when no goal flag equals 1, which includes the case of an empty aimItem.
    /// </summary>
    private bool IsAllAimCompleted()
    {
        for (int i = 0; i < aimItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("AimItem" + aimItem[i]) == 1)
            {
                return false;
            }
        }
        return true;
    }

    public void AimCompleted(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // This disables the Button component itself rather than its interactable flag, so the
        // affordability refresh below cannot make the button usable again.
        aimGetButton[index].GetComponent<Button>().enabled = false;
        PlayerPrefs.SetInt("AimCount", PlayerPrefs.GetInt("AimCount") + 1);
        PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") - aimPrice[index]);
        PlayerPrefs.SetInt("Likes", PlayerPrefs.GetInt("Likes") - aimLikesPrice[index]);
        IsGoldEnoughForAimBuy();
        aimItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseAimItem(index));
    }

    public void LoserAimMenu()
    {
        if (PlayerPrefs.GetString("LoserAimExitButton") == "On")
        {
            normalExitButton.SetActive(false);
            loserExitButton.SetActive(true);
        }
    }

    public void ThreeAimsCompleted()
    {
        // The test is equality, so the panel opens only when the count is exactly 3.
        if (PlayerPrefs.GetInt("AimCount") == 3)
        {
            threeAimsPanel.SetActive(true);
        }
    }

    public void StartNoWashEvent()
    {
        // Schedules the event for the day after the currently stored Day.
        PlayerPrefs.SetInt("NoWashEventDay", PlayerPrefs.GetInt("Day") + 1);
    }

    public void MoneyForRent()
    {
        PlayerPrefs.SetInt("ShowLastAim", 1);
        PlayerPrefs.SetInt("AimItem" + aimItem[5], 1);
        IsAimItemActive();
        rentPanel.SetActive(true);
    }

    private IEnumerator CloseAimItem(int index)
    {
        // The flag is cleared immediately, before the one second wait, so the goal is already
        // saved as completed while its animation plays.
        PlayerPrefs.SetInt("AimItem" + aimItem[index], 0);
        // The wait lets the item's animation play before the item is hidden.
        yield return new WaitForSeconds(1);
        aimItem[index].SetActive(false);
        ThreeAimsCompleted();
        if (IsAllAimCompleted())
        {
            m_music.ChangeMusic(2);
            nextSeasonPanel.SetActive(true);
            PlayerPrefs.SetString("NextSeason", "On");
        }
    }
}
