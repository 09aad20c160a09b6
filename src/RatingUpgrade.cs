/*
 * Runs a shop panel of rating items, each bought once, keeping all of its state in PlayerPrefs.
 * Awake seeds each item's availability flag and Start seeds per-item discount counters. The public
 * refresh methods bring the prices, buy buttons, discount buttons and item visibility in line with
 * the saved values. A purchase adds the single ratingBonus to the saved "RatingUpgrade" total,
 * debits "Money", starts the item's Animator and hides the item a second later. An ad-granted
 * discount cuts one item's price by ratingDiscount percent, saves the new price and uses up the
 * reward.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RatingUpgrade : MonoBehaviour
{
    private Sounds m_sounds;

    [Header("Товары:")]
    public GameObject[] ratingItem;

    [Header("Кнопки:")]
    public Button[] ratingBuyButton;
    public Button[] ratingDiscountButton;

    [Header("Кнопка рекламы:")]
    public Button ratingAdsDiscountButton;

    [Header("Бонусы:")]
    public float ratingBonus;

    [Header("Цены:")]
    public float[] ratingPrice;
    public Text[] ratingPriceText;

    [Header("Скидки:")]
    public float ratingDiscount;
    public GameObject[] ratingDiscountPanel;
    public Text[] ratingDiscountSizeText;

    private float m_money;

    void Awake()
    {
        // Runs in Awake so the availability flags exist before any Start or refresh call reads
        // them.
        RatingItemActive();
    }

    void Start()
    {
        // Must be set before any purchase or discount call, because each of them plays
        // m_sounds.getButtonSound.
        m_sounds = FindObjectOfType<Sounds>();
        StartRatingDiscountNumber();
        RatingDiscountText();
    }

    void StartRatingDiscountNumber()
    {
        for (int i = 0; i < ratingItem.Length; i++)
        {
            // Writes 0 only when the key is absent, so the count of discounts already used
            // survives restarts.
            if (!PlayerPrefs.HasKey("UpgradeRatingDiscountItem" + i))
            {
                PlayerPrefs.SetInt("UpgradeRatingDiscountItem" + i, 0);
            }
        }
    }

    public void RatingDiscountText()
    {
        for (int i = 0; i < ratingItem.Length; i++)
        {
            // Every label shows the same percentage, since ratingDiscount is one value for all
            // items.
            ratingDiscountSizeText[i].text = ratingDiscount.ToString();
        }
    }

    public void PriceText()
    {
        for (int i = 0; i < ratingPriceText.Length; i++)
        {
            // A saved discounted price overrides the Inspector value; with no saved key the
            // Inspector price is shown, e.g. 12.5 displays as "12.50".
            if (PlayerPrefs.HasKey("RatingPrice" + i))
            {
                ratingPrice[i] = PlayerPrefs.GetFloat("RatingPrice" + i);
            }
            ratingPriceText[i].text = ratingPrice[i].ToString("0.00");
        }
    }

    void RatingItemActive()
    {
        for (int i = 0; i < ratingItem.Length; i++)
        {
            // The key appends the GameObject's string form, which Unity builds from the object's
            // name, so items with the same name share one flag. New items start available (1).
            if (!PlayerPrefs.HasKey("RatingItem" + ratingItem[i]))
            {
                PlayerPrefs.SetInt("RatingItem" + ratingItem[i], 1);
            }
        }
    }

    public void IsMoneyEnoughForRatingBuy()
    {
        m_money = PlayerPrefs.GetFloat("Money");
        for (int i = 0; i < ratingBuyButton.Length; i++)
        {
            // Compares against the current saved Money. The loop runs over the buy buttons, so
            // ratingPrice must be at least as long as ratingBuyButton.
            if (m_money >= ratingPrice[i])
            {
                ratingBuyButton[i].GetComponent<Button>().interactable = true;
            } else
            {
                ratingBuyButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void IsRatingDiscountButtonActive()
    {
        int adsBonusDiscount = PlayerPrefs.GetInt("AdsBonusDiscount");
        for (int i = 0; i < ratingDiscountButton.Length; i++)
        {
            // A value of 1 means an ad discount is waiting: the per-item discount buttons unlock
            // and the ads button locks. Any other value, including a missing key read as 0, does
            // the reverse. The ads button is only set inside the loop, so with no discount buttons
            // it is left unchanged.
            if (adsBonusDiscount == 1)
            {
                ratingDiscountButton[i].GetComponent<Button>().interactable = true;
                ratingAdsDiscountButton.GetComponent<Button>().interactable = false;
            } else
            {
                ratingDiscountButton[i].GetComponent<Button>().interactable = false;
                ratingAdsDiscountButton.GetComponent<Button>().interactable = true;
            }
        }
    }

    public void IsRatingItemActive()
    {
        for (int i = 0; i < ratingItem.Length; i++)
        {
            // Only flag value 1 shows the item; the 0 written after purchase keeps it hidden.
            if (PlayerPrefs.GetInt("RatingItem" + ratingItem[i]) == 1)
            {
                ratingItem[i].SetActive(true);
            } else
            {
                ratingItem[i].SetActive(false);
            }
        }
    }

    public void RatingUpgrades(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Money is debited with no balance check here; affordability rests only on the
        // interactable state set by IsMoneyEnoughForRatingBuy.
        PlayerPrefs.SetFloat("RatingUpgrade", PlayerPrefs.GetFloat("RatingUpgrade") + ratingBonus);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - ratingPrice[index]);
        // Enabling the Animator starts the item's animation, which runs until CloseRatingItem
        // deactivates the object.
        ratingItem[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseRatingItem(index));
    }

    public void GetRatingDiscount(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Compounds on the current price: 100 with a 10 percent discount becomes 90, and a second
        // use makes it 81.
        ratingPrice[index] = ratingPrice[index] - (ratingPrice[index] * ratingDiscount / 100);
        ratingPriceText[index].text = ratingPrice[index].ToString("0.00");
        // Saved so that PriceText restores the reduced price on later loads.
        PlayerPrefs.SetFloat("RatingPrice" + index, ratingPrice[index]);
        // Uses up the ad reward, so each reward grants one discount.
        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("UpgradeRatingDiscountItem" + index, (PlayerPrefs.GetInt("UpgradeRatingDiscountItem" + index) + 1));
        // Relocks the discount buttons now that the reward is spent, then rechecks the buy buttons
        // because the lower price may now be affordable.
        IsRatingDiscountButtonActive();
        IsMoneyEnoughForRatingBuy();
        // Hides the panel of any item with five or more discounts; at 10 percent, a price of 100
        // ends near 59.05.
        CloseRatingDiscountPanel();
    }

    public void CloseRatingDiscountPanel()
    {
        for (int i = 0; i < ratingItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("UpgradeRatingDiscountItem" + i) >= 5)
            {
                ratingDiscountPanel[i].SetActive(false);
            }
        }
    }

    IEnumerator CloseRatingItem(int index)
    {
        // Disabling the Button component stops further clicks on this item even though the next
        // call may set it interactable again.
        ratingBuyButton[index].GetComponent<Button>().enabled = false;
        // Rechecks every buy button against the Money that was already reduced by the purchase.
        IsMoneyEnoughForRatingBuy();
        // Written before the wait, so the item counts as bought even if the delay never finishes.
        PlayerPrefs.SetInt("RatingItem" + ratingItem[index], 0);
        yield return new WaitForSeconds(1f);
        // Runs after one second of scaled time, giving the animation that long to play.
        ratingItem[index].SetActive(false);
    }
}
