/*
 * Runs the main upgrade shop, whose items change the saved "DigUpgrade", "ScoopUpgrade",
 * "TankUpgrade" and "MaxGold" values and are each bought once. Awake seeds item availability flags
 * and the starting values 0, 0.001 and 10. Start shows tank and scoop labels and seeds per-item
 * discount counters. DigUpgrade and MaxGoldUpgrade add the item's digBonus. ScoopUpgrade and
 * TankUpgrade replace the value only when the bonus is larger. Every purchase debits "Money",
 * animates the item and hides it after a second. An ad-granted discount cuts one item's price by
 * discount percent and uses up the reward.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Upgrade : MonoBehaviour
{
    private Sounds m_sounds;

    [Header("Товары:")]
    public GameObject[] Item;

    [Header("Кнопки:")]
    public Button[] BuyButton;
    public Button[] DiscountButton;

    [Header("Кнопка рекламы:")]
    public Button AdsDiscountButton;

    [Header("Бонусы:")]
    public float[] digBonus;

    [Header("Цены:")]
    public float[] price;
    public Text[] priceText;

    [Header("Скидки:")]
    public float discount;
    public GameObject[] discountPanel;
    public Text[] discountSizeText;

    [Header("Объём бункера:")]
    public Text tankText;

    [Header("Объём ковша:")]
    public Text scoopText;

    private float m_money;

    void Awake()
    {
        // Flags are seeded first, before any Start reads them; the defaults below are written only
        // when absent.
        ItemActive();

        if (!PlayerPrefs.HasKey("DigUpgrade"))
        {
            PlayerPrefs.SetFloat("DigUpgrade", 0);
        }
        if (!PlayerPrefs.HasKey("ScoopUpgrade"))
        {
            PlayerPrefs.SetFloat("ScoopUpgrade", 0.001f);
        }
        if (!PlayerPrefs.HasKey("TankUpgrade"))
        {
            PlayerPrefs.SetFloat("TankUpgrade", 10);
        }
    }

    public void Start()
    {
        m_sounds = FindObjectOfType<Sounds>();
        // Shows the saved tank value directly, e.g. the default 10 shows "10".
        tankText.text = PlayerPrefs.GetFloat("TankUpgrade").ToString();
        // The scoop is stored scaled down by 1000, so the default 0.001 displays as "1".
        scoopText.text = (PlayerPrefs.GetFloat("ScoopUpgrade") * 1000).ToString();
        StartDiscountNumber();
        DiscountText();
    }

    void StartDiscountNumber()
    {
        for (int i = 0; i < Item.Length; i++)
        {
            // Writes 0 only when the key is absent, so discount counts persist.
            if (!PlayerPrefs.HasKey("UpgradeDiscountItem" + i))
            {
                PlayerPrefs.SetInt("UpgradeDiscountItem" + i, 0);
            }
        }
    }

    public void DiscountText()
    {
        for (int i = 0; i < Item.Length; i++)
        {
            discountSizeText[i].text = discount.ToString();
        }
    }

    public void PriceText()
    {
        for (int i = 0; i < priceText.Length; i++)
        {
            // Every item's saved price uses the "DigPrice" prefix, whatever its upgrade type.
            if (PlayerPrefs.HasKey("DigPrice" + i))
            {
                price[i] = PlayerPrefs.GetFloat("DigPrice" + i);
            }
            priceText[i].text = price[i].ToString("0.00");
        }
    }

    void ItemActive()
    {
        for (int i = 0; i < Item.Length; i++)
        {
            // The key uses the GameObject's string form, which includes its name, so items with
            // the same name share one flag; new items start available (1).
            if (!PlayerPrefs.HasKey("Item" + Item[i]))
            {
                PlayerPrefs.SetInt("Item" + Item[i], 1);
            }
        }
    }

    public void IsMoneyEnoughForBuy()
    {
        m_money = PlayerPrefs.GetFloat("Money");
        for (int i = 0; i < BuyButton.Length; i++)
        {
            // The loop runs over BuyButton, so price must be at least as long.
            if (m_money >= price[i])
            {
                BuyButton[i].GetComponent<Button>().interactable = true;
            } else
            {
                BuyButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void IsDiscountButtonActive()
    {
        int adsBonusDiscount = PlayerPrefs.GetInt("AdsBonusDiscount");
        for (int i = 0; i < DiscountButton.Length; i++)
        {
            // A value of 1 unlocks the per-item discount buttons and locks the ads button; any
            // other value does the reverse. With no discount buttons, the ads button is untouched.
            if (adsBonusDiscount == 1)
            {
                DiscountButton[i].GetComponent<Button>().interactable = true;
                AdsDiscountButton.GetComponent<Button>().interactable = false;
            } else
            {
                DiscountButton[i].GetComponent<Button>().interactable = false;
                AdsDiscountButton.GetComponent<Button>().interactable = true;
            }
        }
    }

    public void IsItemActive()
    {
        for (int i = 0; i < Item.Length; i++)
        {
            if (PlayerPrefs.GetInt("Item" + Item[i]) == 1)
            {
                Item[i].SetActive(true);
            } else
            {
                Item[i].SetActive(false);
            }
        }
    }

    public void DigUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Additive: a saved 0 with a bonus of 0.5 becomes 0.5.
        PlayerPrefs.SetFloat("DigUpgrade", PlayerPrefs.GetFloat("DigUpgrade") + digBonus[index]);
        // No balance check here; affordability rests on the buy buttons' interactable state.
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - price[index]);
        Item[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseItem(index));
    }

    public void ScoopUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // A bonus at or below the current scoop leaves the value and label unchanged, yet the
        // price is still charged and the item closed.
        if (digBonus[index] > PlayerPrefs.GetFloat("ScoopUpgrade"))
        {
            PlayerPrefs.SetFloat("ScoopUpgrade", digBonus[index]);
            // Same ×1000 display scaling as in Start, e.g. 0.002 shows "2".
            scoopText.text = (digBonus[index] * 1000).ToString();
        }
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - price[index]);
        Item[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseItem(index));
    }

    public void TankUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Replaces rather than adds: with a tank of 10, a bonus of 20 sets 20, and a bonus of 5
        // changes nothing.
        if (digBonus[index] > PlayerPrefs.GetFloat("TankUpgrade"))
        {
            PlayerPrefs.SetFloat("TankUpgrade", digBonus[index]);
            tankText.text = digBonus[index].ToString();
        }
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - price[index]);
        Item[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseItem(index));
    }

    public void MaxGoldUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // The bonus is truncated to int, so 2.7 adds 2; a missing MaxGold key reads as 0.
        PlayerPrefs.SetInt("MaxGold", PlayerPrefs.GetInt("MaxGold") + (int)digBonus[index]);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - price[index]);
        Item[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseItem(index));
    }

    public void GetDiscount(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Compounds on the current price: 100 at 10 percent becomes 90, then 81.
        price[index] = price[index] - (price[index] * discount / 100);
        priceText[index].text = price[index].ToString("0.00");
        // Saved so that PriceText restores the reduced price on later loads.
        PlayerPrefs.SetFloat("DigPrice" + index, price[index]);
        // Uses up the ad reward so that it grants only one discount.
        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("UpgradeDiscountItem" + index, (PlayerPrefs.GetInt("UpgradeDiscountItem" + index) + 1));
        IsDiscountButtonActive();
        IsMoneyEnoughForBuy();
        // Hides the panel of any item with five or more discounts.
        CloseDiscountPanel();
    }

    public void CloseDiscountPanel()
    {
        for (int i = 0; i < Item.Length; i++)
        {
            if (PlayerPrefs.GetInt("UpgradeDiscountItem" + i) >= 5)
            {
                discountPanel[i].SetActive(false);
            }
        }
    }

    IEnumerator CloseItem(int index)
    {
        // Disabling the Button component blocks further clicks even if IsMoneyEnoughForBuy makes
        // it interactable again.
        BuyButton[index].GetComponent<Button>().enabled = false;
        IsMoneyEnoughForBuy();
        // Marks the item as bought before the wait, so IsItemActive keeps it hidden afterwards.
        PlayerPrefs.SetInt("Item" + Item[index], 0);
        yield return new WaitForSeconds(1f);
        Item[index].SetActive(false);
    }
}
