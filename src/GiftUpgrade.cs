/*
 * Keeps gift upgrade values and per-item visibility flags in PlayerPrefs, and lets UI buttons
 * claim each gift item once. Awake seeds default values only for keys not yet stored and marks
 * every item available. Start finds the Sounds and AdsBonus objects that the claim methods and
 * EnergeticDrink use, so those methods must not run before Start. Each claim method overwrites one
 * stored gift value, enables the item's Animator and runs CloseGiftItem, which clears the item's
 * flag and hides it a second later. Gift buttons are interactable only while the shared
 * AdsBonusDiscount flag is 1, and GetGift sets it back to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GiftUpgrade : MonoBehaviour
{
    private Sounds m_sounds;
    private AdsBonus adsManager;
    [Header("Товары:")]
    public GameObject[] giftItem;
    [Header("Кнопки:")]
    public Button[] giftGetButton;
    [Header("Кнопка рекламы:")]
    public Button AdsDiscountButton;

    /// <summary>
    /// Defaults are written only when a key is missing, so claimed values survive restarts: on
    /// first launch DigGift is 10, DigUpgrade sets it to 5, and the next Awake leaves it at 5.
    /// </summary>
    private void Awake()
    {
        GiftItemActive();
        if (!PlayerPrefs.HasKey("DigGift"))
        {
            PlayerPrefs.SetFloat("DigGift", 10);
        }
        if (!PlayerPrefs.HasKey("PanGift"))
        {
            PlayerPrefs.SetFloat("PanGift", 1);
        }
        if (!PlayerPrefs.HasKey("EnduranceGift"))
        {
            PlayerPrefs.SetFloat("EnduranceGift", 1);
        }
        if (!PlayerPrefs.HasKey("RestGift"))
        {
            PlayerPrefs.SetFloat("RestGift", 0.075f);
        }
        if (!PlayerPrefs.HasKey("SkillGift"))
        {
            PlayerPrefs.SetFloat("SkillGift", 1);
        }
        if (!PlayerPrefs.HasKey("EnergeticSize"))
        {
            PlayerPrefs.SetInt("EnergeticSize", 5);
        }
        if (!PlayerPrefs.HasKey("EnergeticDrinkCount"))
        {
            PlayerPrefs.SetInt("EnergeticDrinkCount", 0);
        }
    }

    private void Start()
    {
        m_sounds = FindObjectOfType(typeof(Sounds)) as Sounds;
        adsManager = FindObjectOfType(typeof(AdsBonus)) as AdsBonus;
    }

    /// <summary>
    /// The key is "Item" plus the GameObject's string form, which contains its name, so renaming an
    /// item in the scene gives it a new key and it counts as unclaimed again.
    /// </summary>
    private void GiftItemActive()
    {
        for (int i = 0; i < giftItem.Length; i++)
        {
            if (!PlayerPrefs.HasKey("Item" + giftItem[i]))
            {
                PlayerPrefs.SetInt("Item" + giftItem[i], 1);
            }
        }
    }

    /// <summary>
    /// The ads button is set inside the loop, so with an empty giftGetButton array it is left
    /// unchanged; otherwise each gift button and the ads button always have opposite states.
    /// </summary>
    public void IsGiftGetButtonActive()
    {
        int adsBonusDiscount = PlayerPrefs.GetInt("AdsBonusDiscount");

        for (int i = 0; i < giftGetButton.Length; i++)
        {
            if (adsBonusDiscount == 1)
            {
                giftGetButton[i].GetComponent<Button>().interactable = true;
                AdsDiscountButton.GetComponent<Button>().interactable = false;
            }
            else
            {
                giftGetButton[i].GetComponent<Button>().interactable = false;
                AdsDiscountButton.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// An item is shown only while its stored flag is 1; CloseGiftItem writes 0 once the gift is
    /// claimed.
    /// </summary>
    public void IsGiftItemActive()
    {
        for (int i = 0; i < giftItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("Item" + giftItem[i]) == 1)
            {
                giftItem[i].SetActive(true);
            }
            else
            {
                giftItem[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// index selects the item in giftItem, which needs an Animator component; the same pattern
    /// holds for the other four claim methods.
    /// </summary>
    public void DigUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetFloat("DigGift", 5);
        giftItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseGiftItem(index));
    }

    public void PanUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetFloat("PanGift", 2);
        giftItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseGiftItem(index));
    }

    public void EnduranceUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetFloat("EnduranceGift", 0.5f);
        giftItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseGiftItem(index));
    }

    public void RestUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetFloat("RestGift", 0.025f);
        giftItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseGiftItem(index));
    }

    public void SkillUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetFloat("SkillGift", 5);
        giftItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseGiftItem(index));
    }

    /// <summary>
    /// Adds 3 to the stored energetic stock with no upper limit, e.g. the default 5 becomes 8.
    /// </summary>
    public void Energetic()
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("EnergeticSize", PlayerPrefs.GetInt("EnergeticSize") + 3);
    }

    public void GetGift()
    {
        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        IsGiftGetButtonActive();
    }

    /// <summary>
    /// Uses one unit of stock if any is left, e.g. 1 becomes 0 and the drink count goes up by 1; at
    /// 0, the call goes to AdsBonus.GetAdsBonus with 7 instead.
    /// </summary>
    public void EnergeticDrink()
    {
        if (PlayerPrefs.GetInt("EnergeticSize") > 0)
        {
            PlayerPrefs.SetInt("EnergeticSize", PlayerPrefs.GetInt("EnergeticSize") - 1);
            PlayerPrefs.SetInt("EnergeticDrinkCount", PlayerPrefs.GetInt("EnergeticDrinkCount") + 1);
        }
        else
        {
            adsManager.GetAdsBonus(7);
        }
    }

    /// <summary>
    /// The flag is cleared before the one-second wait, so the claim is stored even if the object is
    /// never hidden; the wait gives the Animator enabled by the caller time to play before the item
    /// is deactivated.
    /// </summary>
    private IEnumerator CloseGiftItem(int index)
    {
        PlayerPrefs.SetInt("Item" + giftItem[index], 0);
        yield return new WaitForSeconds(1);
        giftItem[index].SetActive(false);
    }
}
