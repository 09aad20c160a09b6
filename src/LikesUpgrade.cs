/*
 * Runs a shop of like upgrades and two timed rentals, shooting and riding, and keeps prices,
 * flags, counters and remaining rent time in PlayerPrefs. Awake seeds defaults. Start finds the
 * Sounds and LikesGet objects, fills the discount texts and shows either the rent offer or a
 * running countdown for each rental. A purchase takes likePrice from the stored Money, updates
 * stored values or flags, tells LikesGet to refresh and updates which buttons can be pressed. An
 * ad discount cuts one price by likeDiscount percent, and that item's discount panel is hidden
 * after five uses. Rental countdowns are coroutines that store the remaining time on each tick and
 * end the rental at zero.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LikesUpgrade : MonoBehaviour
{
    private Sounds m_sounds;
    private LikesGet m_likesGet;
    [Header("Товары:")]
    public GameObject[] likeItem;
    [Header("Кнопки:")]
    public Button[] likeBuyButton;
    /// <summary>
    /// likeBuyButton, likePrice and likePriceText are parallel arrays sharing one index;
    /// likeDiscountPanel and likeDiscountSizeText are indexed like likeItem.
    /// </summary>
    public Button[] likeDiscountButton;
    [Header("Кнопка рекламы:")]
    public Button likeAdsDiscountButton;
    [Header("Цены:")]
    public float[] likePrice;
    public Text[] likePriceText;
    [Header("Скидки:")]
    public float likeDiscount;
    public GameObject[] likeDiscountPanel;
    public Text[] likeDiscountSizeText;
    [Header("Панели:")]
    public GameObject rentShotingGetPanel;
    public GameObject rentShootingRestPanel;
    public GameObject rentRidingGetPanel;
    public GameObject rentRidingRestPanel;
    [Header("Тексты панелей аренды:")]
    public Text shootingRentText;
    public Text ridingRentText;
    [Header("Картинка окончания аренды:")]
    public GameObject rentStopImage;

    /// <summary>
    /// Cached copy of the stored Money, re-read before every affordability check.
    /// </summary>
    private float m_money;
    /// <summary>
    /// Working copies of the persisted countdowns; hours come from RentTime, minutes count down
    /// from 59.
    /// </summary>
    private int m_shootingMinutes;
    private int m_shootingHoures;
    private int m_ridingMinutes;
    private int m_ridingHoures;

    /// <summary>
    /// Every default is written only if its key is absent. RentRestTimeSpeed is the number of
    /// seconds between countdown ticks, so at 0.25 one rent hour of 60 ticks passes in 15 seconds.
    /// </summary>
    private void Awake()
    {
        LikeItemActive();
        if (!PlayerPrefs.HasKey("MinLassoLikeUpgrade"))
        {
            PlayerPrefs.SetInt("MinLassoLikeUpgrade", 1);
        }
        if (!PlayerPrefs.HasKey("MaxLassoLikeUpgrade"))
        {
            PlayerPrefs.SetInt("MaxLassoLikeUpgrade", 11);
        }
        if (!PlayerPrefs.HasKey("MinShootingLikeUpgrade"))
        {
            PlayerPrefs.SetInt("MinShootingLikeUpgrade", 1);
        }
        if (!PlayerPrefs.HasKey("MaxShootingLikeUpgrade"))
        {
            PlayerPrefs.SetInt("MaxShootingLikeUpgrade", 6);
        }
        if (!PlayerPrefs.HasKey("MinRidingLikeUpgrade"))
        {
            PlayerPrefs.SetInt("MinRidingLikeUpgrade", 1);
        }
        if (!PlayerPrefs.HasKey("MaxRidingLikeUpgrade"))
        {
            PlayerPrefs.SetInt("MaxRidingLikeUpgrade", 6);
        }
        if (!PlayerPrefs.HasKey("LassoActive"))
        {
            PlayerPrefs.SetInt("LassoActive", 0);
        }
        if (!PlayerPrefs.HasKey("ShootingActive"))
        {
            PlayerPrefs.SetInt("ShootingActive", 0);
        }
        if (!PlayerPrefs.HasKey("RidingActive"))
        {
            PlayerPrefs.SetInt("RidingActive", 0);
        }
        if (!PlayerPrefs.HasKey("RentRestTimeSpeed"))
        {
            PlayerPrefs.SetFloat("RentRestTimeSpeed", 0.25f);
        }
    }

    /// <summary>
    /// Panel setup is last because it can start a countdown coroutine and reads Money to set the
    /// buy buttons.
    /// </summary>
    private void Start()
    {
        m_sounds = FindObjectOfType(typeof(Sounds)) as Sounds;
        m_likesGet = FindObjectOfType(typeof(LikesGet)) as LikesGet;

        StartLikeDiscountNumber();
        LikeDiscountText();
        ShootingRentOrGetPanel();
        RidingRentOrGetPanel();
    }

    /// <summary>
    /// Seeds one discount-use counter per item index, which CloseLikeDiscountPanel later compares
    /// with 5.
    /// </summary>
    private void StartLikeDiscountNumber()
    {
        for (int i = 0; i < likeItem.Length; i++)
        {
            if (!PlayerPrefs.HasKey("UpgradeLikeDiscountItem" + i))
            {
                PlayerPrefs.SetInt("UpgradeLikeDiscountItem" + i, 0);
            }
        }
    }

    /// <summary>
    /// Loops over likeItem, so likeDiscountSizeText must have at least as many entries.
    /// </summary>
    public void LikeDiscountText()
    {
        for (int i = 0; i < likeItem.Length; i++)
        {
            likeDiscountSizeText[i].text = likeDiscount.ToString();
        }
    }

    /// <summary>
    /// A stored price replaces the Inspector value, so discounts persist: an Inspector price of 100
    /// discounted by 10 percent is stored as 90 and loaded as 90 next time. The price is shown with
    /// two decimals.
    /// </summary>
    public void PriceText()
    {
        for (int i = 0; i < likePriceText.Length; i++)
        {
            if (PlayerPrefs.HasKey("LikePrice" + i))
            {
                likePrice[i] = PlayerPrefs.GetFloat("LikePrice" + i);
            }
            likePriceText[i].text = likePrice[i].ToString("0.00");
        }
    }

    /// <summary>
    /// Like the gift items, each flag key is built from the GameObject's string form, so it depends
    /// on the object's name.
    /// </summary>
    private void LikeItemActive()
    {
        for (int i = 0; i < likeItem.Length; i++)
        {
            if (!PlayerPrefs.HasKey("LikeItem" + likeItem[i]))
            {
                PlayerPrefs.SetInt("LikeItem" + likeItem[i], 1);
            }
        }
    }

    /// <summary>
    /// A button is enabled when Money is at least the price, so equal amounts count; likePrice must
    /// be at least as long as likeBuyButton.
    /// </summary>
    public void IsMoneyEnoughForLikeBuy()
    {
        m_money = PlayerPrefs.GetFloat("Money");
        for (int i = 0; i < likeBuyButton.Length; i++)
        {
            if (m_money >= likePrice[i])
            {
                likeBuyButton[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                likeBuyButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// Each discount button and the ads button get opposite states; with no discount buttons, the
    /// ads button is not touched.
    /// </summary>
    public void IsLikeDiscountButtonActive()
    {
        int adsBonusDiscount = PlayerPrefs.GetInt("AdsBonusDiscount");

        for (int i = 0; i < likeDiscountButton.Length; i++)
        {
            if (adsBonusDiscount == 1)
            {
                likeDiscountButton[i].GetComponent<Button>().interactable = true;
                likeAdsDiscountButton.GetComponent<Button>().interactable = false;
            }
            else
            {
                likeDiscountButton[i].GetComponent<Button>().interactable = false;
                likeAdsDiscountButton.GetComponent<Button>().interactable = true;
            }
        }
    }

    public void IsLikeItemActive()
    {
        for (int i = 0; i < likeItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("LikeItem" + likeItem[i]) == 1)
            {
                likeItem[i].SetActive(true);
            }
            else
            {
                likeItem[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Raises the stored lower and upper values by 5 and 10, so the defaults of 1 and 6 become 6
    /// and 16. The item is then hidden through CloseLikeItem.
    /// </summary>
    public void ShootingLikeUpgrades(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("MinShootingLikeUpgrade", PlayerPrefs.GetInt("MinShootingLikeUpgrade") + 5);
        PlayerPrefs.SetInt("MaxShootingLikeUpgrade", PlayerPrefs.GetInt("MaxShootingLikeUpgrade") + 10);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - likePrice[index]);

        likeItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseLikeItem(index));
    }

    /// <summary>
    /// Raises the stored values by 5 and 15: defaults 1 and 6 become 6 and 21.
    /// </summary>
    public void RidingLikeUpgrades(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("MinRidingLikeUpgrade", PlayerPrefs.GetInt("MinRidingLikeUpgrade") + 5);
        PlayerPrefs.SetInt("MaxRidingLikeUpgrade", PlayerPrefs.GetInt("MaxRidingLikeUpgrade") + 15);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - likePrice[index]);

        likeItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(CloseLikeItem(index));
    }

    /// <summary>
    /// LikesGet is told right after the flag is stored so it can react to the new state.
    /// </summary>
    public void LassoActive(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("LassoActive", 1);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - likePrice[index]);
        likeItem[index].GetComponent<Animator>().enabled = true;
        m_likesGet.IsLassoActive();

        StartCoroutine(CloseLikeItem(index));
    }

    /// <summary>
    /// Starts a rental instead of hiding an item: the flag switches the panel to the countdown and
    /// starts ShootingRentRestTime.
    /// </summary>
    public void ShootingActive(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("ShootingActive", 1);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - likePrice[index]);
        IsMoneyEnoughForLikeBuy();
        m_likesGet.IsShootingActive();

        ShootingRentOrGetPanel();
    }

    public void RidingActive(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("RidingActive", 1);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - likePrice[index]);
        IsMoneyEnoughForLikeBuy();
        m_likesGet.IsRidingActive();

        RidingRentOrGetPanel();
    }

    /// <summary>
    /// The button is enabled only when no shooting rental is running and Money covers the price at
    /// this index.
    /// </summary>
    public void IsShootingRentButtonActive(int index)
    {
        m_money = PlayerPrefs.GetFloat("Money");
        if ((PlayerPrefs.GetInt("ShootingActive") == 0) && (m_money >= likePrice[index]))
        {
            likeBuyButton[index].GetComponent<Button>().interactable = true;
        }
        else
        {
            likeBuyButton[index].GetComponent<Button>().interactable = false;
        }
    }

    public void IsRidingRentButtonActive(int index)
    {
        m_money = PlayerPrefs.GetFloat("Money");
        if ((PlayerPrefs.GetInt("RidingActive") == 0) && (m_money >= likePrice[index]))
        {
            likeBuyButton[index].GetComponent<Button>().interactable = true;
        }
        else
        {
            likeBuyButton[index].GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Cuts the price by the percentage of its current value, so discounts compound: 200 at 10
    /// percent becomes 180, then 162. It stores the new price, uses up the ad grant by setting
    /// AdsBonusDiscount to 0, counts the use, and then refreshes the buttons and panels.
    /// </summary>
    public void GetLikeDiscount(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        likePrice[index] = likePrice[index] - (likePrice[index] * likeDiscount / 100);
        likePriceText[index].text = likePrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("LikePrice" + index, likePrice[index]);
        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("UpgradeLikeDiscountItem" + index, PlayerPrefs.GetInt("UpgradeLikeDiscountItem" + index) + 1);

        IsLikeDiscountButtonActive();
        IsMoneyEnoughForLikeBuy();
        CloseLikeDiscountPanel();
    }

    /// <summary>
    /// Uses the ad grant to start a shooting rental without taking Money, then switches the panel
    /// and starts the countdown.
    /// </summary>
    public void GetShootingRentLikeDiscount()
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("ShootingActive", 1);
        m_likesGet.IsShootingActive();
        ShootingRentOrGetPanel();
        IsLikeDiscountButtonActive();
    }

    /// <summary>
    /// Same as the shooting version, using the riding flag and panels.
    /// </summary>
    public void GetRidingRentLikeDiscount()
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("RidingActive", 1);
        m_likesGet.IsRidingActive();
        RidingRentOrGetPanel();
        IsLikeDiscountButtonActive();
    }

    /// <summary>
    /// Shows the countdown panel and starts the countdown while the rental flag is 1; otherwise
    /// shows the offer and refreshes the buy buttons. The countdown also calls this method when it
    /// ends, after clearing the flag.
    /// </summary>
    public void ShootingRentOrGetPanel()
    {
        if (PlayerPrefs.GetInt("ShootingActive") == 1)
        {
            rentShotingGetPanel.SetActive(false);
            rentShootingRestPanel.SetActive(true);
            StartCoroutine(ShootingRentRestTime());
        }
        else
        {
            rentShootingRestPanel.SetActive(false);
            rentShotingGetPanel.SetActive(true);
            IsMoneyEnoughForLikeBuy();
        }
    }

    public void RidingRentOrGetPanel()
    {
        if (PlayerPrefs.GetInt("RidingActive") == 1)
        {
            rentRidingGetPanel.SetActive(false);
            rentRidingRestPanel.SetActive(true);
            StartCoroutine(RidingRentRestTime());
        }
        else
        {
            rentRidingRestPanel.SetActive(false);
            rentRidingGetPanel.SetActive(true);
            IsMoneyEnoughForLikeBuy();
        }
    }

    /// <summary>
    /// A discount panel is hidden once its item has five uses; nothing here shows it again.
    /// </summary>
    public void CloseLikeDiscountPanel()
    {
        for (int i = 0; i < likeItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("UpgradeLikeDiscountItem" + i) >= 5)
            {
                likeDiscountPanel[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the notice that either countdown shows when a rental ends.
    /// </summary>
    public void RentStopImageFalse()
    {
        rentStopImage.SetActive(false);
    }

    /// <summary>
    /// The Button component itself is disabled, not just made non-interactable, so later
    /// affordability refreshes do not make it respond again. The flag is stored before the
    /// one-second wait for the item's animation.
    /// </summary>
    private IEnumerator CloseLikeItem(int index)
    {
        likeBuyButton[index].GetComponent<Button>().enabled = false;
        IsMoneyEnoughForLikeBuy();
        PlayerPrefs.SetInt("LikeItem" + likeItem[index], 0);
        yield return new WaitForSeconds(1);
        likeItem[index].SetActive(false);
    }

    /// <summary>
    /// On first use, the time starts at RentTime hours and 59 minutes. Each tick takes one minute
    /// off and borrows an hour when the minutes fall below 0, so 02:00 becomes 01:59. With RentTime
    /// 2, the loop runs 179 ticks, about 45 seconds at 0.25. Storing the time on every tick lets a
    /// restart resume where it stopped.
    /// </summary>
    private IEnumerator ShootingRentRestTime()
    {
        if(!PlayerPrefs.HasKey("ShootingMinutes"))
        {
            PlayerPrefs.SetInt("ShootingMinutes", 59);
        }
        if (!PlayerPrefs.HasKey("ShootingHoures"))
        {
            PlayerPrefs.SetInt("ShootingHoures", PlayerPrefs.GetInt("RentTime"));
        }

        m_shootingMinutes = PlayerPrefs.GetInt("ShootingMinutes");
        m_shootingHoures = PlayerPrefs.GetInt("ShootingHoures");

        while ((m_shootingHoures > 0) || (m_shootingMinutes > 0))
        {
            m_shootingMinutes--;
            if(m_shootingMinutes == -1)
            {
                m_shootingMinutes = 59;
                m_shootingHoures--;
            }
            shootingRentText.text = m_shootingHoures.ToString("00") + ":" + m_shootingMinutes.ToString("00");
            PlayerPrefs.SetInt("ShootingMinutes", m_shootingMinutes);
            PlayerPrefs.SetInt("ShootingHoures", m_shootingHoures);
            yield return new WaitForSeconds(PlayerPrefs.GetFloat("RentRestTimeSpeed"));
        }

        // Resets the stored time to the full length for the next rental, then clears the flag so
        // the panel switches back to the offer.
        PlayerPrefs.SetInt("ShootingMinutes", 59);
        PlayerPrefs.SetInt("ShootingHoures", PlayerPrefs.GetInt("RentTime"));
        rentStopImage.SetActive(true);
        PlayerPrefs.SetInt("ShootingActive", 0);
        ShootingRentOrGetPanel();
    }

    /// <summary>
    /// Works like the shooting countdown with its own keys; both countdowns share RentTime,
    /// RentRestTimeSpeed and the rent-stop notice.
    /// </summary>
    private IEnumerator RidingRentRestTime()
    {
        if (!PlayerPrefs.HasKey("RidingMinutes"))
        {
            PlayerPrefs.SetInt("RidingMinutes", 59);
        }
        if (!PlayerPrefs.HasKey("RidingHoures"))
        {
            PlayerPrefs.SetInt("RidingHoures", PlayerPrefs.GetInt("RentTime"));
        }

        m_ridingMinutes = PlayerPrefs.GetInt("RidingMinutes");
        m_ridingHoures = PlayerPrefs.GetInt("RidingHoures");

        while ((m_ridingHoures > 0) || (m_ridingMinutes > 0))
        {
            m_ridingMinutes--;
            if (m_ridingMinutes == -1)
            {
                m_ridingMinutes = 59;
                m_ridingHoures--;
            }
            ridingRentText.text = m_ridingHoures.ToString("00") + ":" + m_ridingMinutes.ToString("00");
            PlayerPrefs.SetInt("RidingMinutes", m_ridingMinutes);
            PlayerPrefs.SetInt("RidingHoures", m_ridingHoures);
            yield return new WaitForSeconds(PlayerPrefs.GetFloat("RentRestTimeSpeed"));
        }

        PlayerPrefs.SetInt("RidingMinutes", 59);
        PlayerPrefs.SetInt("RidingHoures", PlayerPrefs.GetInt("RentTime"));
        rentStopImage.SetActive(true);
        PlayerPrefs.SetInt("RidingActive", 0);
        RidingRentOrGetPanel();
    }
}
