/*
 * Runs a shop panel of relax items, each bought once, with its state kept in PlayerPrefs. Awake
 * seeds item availability flags and the starting values "RestUpgrade" 8 and "EnduranceUpgrade" 30.
 * Start seeds per-item discount counters. The public refresh methods bring prices, buy buttons,
 * discount buttons and item visibility in line with the saved values. RestUpgrade lowers the rest
 * value and EnduranceUpgrade raises endurance, each by the item's relaxBonus. Both debit "Money",
 * animate the item and hide it after a second. An ad-granted discount cuts one item's price by
 * relaxDiscount percent and uses up the reward.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RelaxUpgrade : MonoBehaviour
{
    private Sounds m_sounds;

    [Header("Товары:")]
    public GameObject[] relaxItem;

    [Header("Кнопки:")]
    public Button[] relaxBuyButton;
    public Button[] relaxDiscountButton;

    [Header("Кнопка рекламы:")]
    public Button relaxAdsDiscountButton;

    [Header("Бонусы:")]
    public float[] relaxBonus;

    [Header("Цены:")]
    public float[] relaxPrice;
    public Text[] relaxPriceText;

    [Header("Скидки:")]
    public float relaxDiscount;
    public GameObject[] relaxDiscountPanel;
    public Text[] relaxDiscountSizeText;

    private float m_money;

    void Awake()
    {
        // Runs before the defaults below and before any Start, so flags exist before refresh calls
        // read them.
        RelaxItemActive();

        // Defaults are written only when the key is absent, so saved progress is never reset.
        if (!PlayerPrefs.HasKey("RestUpgrade"))
        {
            PlayerPrefs.SetFloat("RestUpgrade", 8);
        }
        if (!PlayerPrefs.HasKey("EnduranceUpgrade"))
        {
            PlayerPrefs.SetFloat("EnduranceUpgrade", 30);
        }
    }

    void Start()
    {
        m_sounds = FindObjectOfType<Sounds>();
        StartRelaxDiscountNumber();
        RelaxDiscountText();
    }

    void StartRelaxDiscountNumber()
    {
        for (int i = 0; i < relaxItem.Length; i++)
        {
            // Writes 0 only when the key is absent, so discount counts persist across sessions.
            if (!PlayerPrefs.HasKey("UpgradeRelaxDiscountItem" + i))
            {
                PlayerPrefs.SetInt("UpgradeRelaxDiscountItem" + i, 0);
            }
        }
    }

    public void RelaxDiscountText()
    {
        for (int i = 0; i < relaxItem.Length; i++)
        {
            // Every label shows the same single relaxDiscount percentage.
            relaxDiscountSizeText[i].text = relaxDiscount.ToString();
        }
    }

    public void PriceText()
    {
        for (int i = 0; i < relaxPriceText.Length; i++)
        {
            // A saved discounted price replaces the Inspector price before display, e.g. a saved
            // 45 shows as "45.00".
            if (PlayerPrefs.HasKey("RelaxPrice" + i))
            {
                relaxPrice[i] = PlayerPrefs.GetFloat("RelaxPrice" + i);
            }
            relaxPriceText[i].text = relaxPrice[i].ToString("0.00");
        }
    }

    void RelaxItemActive()
    {
        for (int i = 0; i < relaxItem.Length; i++)
        {
            // The key uses the GameObject's string form, which includes its name, so items with
            // the same name share one flag; new items start available (1).
            if (!PlayerPrefs.HasKey("RelaxItem" + relaxItem[i]))
            {
                PlayerPrefs.SetInt("RelaxItem" + relaxItem[i], 1);
            }
        }
    }

    public void IsMoneyEnoughForRelaxBuy()
    {
        m_money = PlayerPrefs.GetFloat("Money");
        for (int i = 0; i < relaxBuyButton.Length; i++)
        {
            // The loop runs over the buy buttons, so relaxPrice must be at least as long as
            // relaxBuyButton.
            if (m_money >= relaxPrice[i])
            {
                relaxBuyButton[i].GetComponent<Button>().interactable = true;
            } else
            {
                relaxBuyButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void IsRelaxDiscountButtonActive()
    {
        int adsBonusDiscount = PlayerPrefs.GetInt("AdsBonusDiscount");
        for (int i = 0; i < relaxDiscountButton.Length; i++)
        {
            // A value of 1 unlocks the discount buttons and locks the ads button; any other value,
            // including a missing key, does the reverse. With an empty relaxDiscountButton array
            // the ads button is untouched.
            if (adsBonusDiscount == 1)
            {
                relaxDiscountButton[i].GetComponent<Button>().interactable = true;
                relaxAdsDiscountButton.GetComponent<Button>().interactable = false;
            } else
            {
                relaxDiscountButton[i].GetComponent<Button>().interactable = false;
                relaxAdsDiscountButton.GetComponent<Button>().interactable = true;
            }
        }
    }

    public void IsRelaxItemActive()
    {
        for (int i = 0; i < relaxItem.Length; i++)
        {
            // Only flag value 1 shows the item; 0 is written after purchase.
            if (PlayerPrefs.GetInt("RelaxItem" + relaxItem[i]) == 1)
            {
                relaxItem[i].SetActive(true);
            } else
            {
                relaxItem[i].SetActive(false);
            }
        }
    }

    public void RestUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Subtracts the bonus from the rest value, e.g. 8 with a bonus of 2 becomes 6. Nothing
        // here limits how low it can go.
        PlayerPrefs.SetFloat("RestUpgrade", PlayerPrefs.GetFloat("RestUpgrade") - relaxBonus[index]);
        // No balance check here; affordability rests on the buy buttons' interactable state.
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - relaxPrice[index]);
        relaxItem[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseRelaxItem(index));
    }

    public void EnduranceUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Adds the bonus to endurance, e.g. 30 with a bonus of 10 becomes 40.
        PlayerPrefs.SetFloat("EnduranceUpgrade", PlayerPrefs.GetFloat("EnduranceUpgrade") + relaxBonus[index]);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - relaxPrice[index]);
        relaxItem[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseRelaxItem(index));
    }

    public void GetRelaxDiscount(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Compounds on the current price: 200 at 10 percent becomes 180, then 162.
        relaxPrice[index] = relaxPrice[index] - (relaxPrice[index] * relaxDiscount / 100);
        relaxPriceText[index].text = relaxPrice[index].ToString("0.00");
        // Saved so that PriceText restores the reduced price on later loads.
        PlayerPrefs.SetFloat("RelaxPrice" + index, relaxPrice[index]);
        // Uses up the ad reward so that it grants only one discount.
        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("UpgradeRelaxDiscountItem" + index, (PlayerPrefs.GetInt("UpgradeRelaxDiscountItem" + index) + 1));
        IsRelaxDiscountButtonActive();
        IsMoneyEnoughForRelaxBuy();
        // Hides the panel of any item with five or more discounts.
        CloseRelaxDiscountPanel();
    }

    public void CloseRelaxDiscountPanel()
    {
        for (int i = 0; i < relaxItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("UpgradeRelaxDiscountItem" + i) >= 5)
            {
                relaxDiscountPanel[i].SetActive(false);
            }
        }
    }

    IEnumerator CloseRelaxItem(int index)
    {
        // Disabling the Button component blocks further clicks even if IsMoneyEnoughForRelaxBuy
        // below makes it interactable again.
        relaxBuyButton[index].GetComponent<Button>().enabled = false;
        IsMoneyEnoughForRelaxBuy();
        // Marks the item as bought before the one-second wait; IsRelaxItemActive then keeps it
        // hidden.
        PlayerPrefs.SetInt("RelaxItem" + relaxItem[index], 0);
        yield return new WaitForSeconds(1f);
        relaxItem[index].SetActive(false);
    }
}
