/*
 * Runs a shop panel of upgrade items whose state is kept in PlayerPrefs. Awake seeds default keys
 * and Start fills the volume labels. Each purchase method adds its bonus to a stored value,
 * subtracts the price from "Money", starts the item's Animator and hands the item to the
 * ClosePanItem coroutine, which hides it after one second. The arrays are read by the same item
 * index, and a stored ad flag allows one percentage discount per flag on an item's saved price.
 * PanBonusReturn takes back some bonuses and reopens a fixed set of items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WPUpgrade : MonoBehaviour
{
    /// <summary>
    /// Found in Start; every purchase and discount handler plays its button clip through it.
    /// </summary>
    private Sounds             m_sounds;
    [Header("Товары:")]
    public GameObject[]        panItem;
    [Header("Кнопки:")]
    public Button[]            panBuyButton;
    public Button[]            panDiscountButton;
    [Header("Кнопка рекламы:")]
    public Button              panAdsDiscountButton;
    [Header("Бонусы:")]
    public float[]             panBonus;
    [Header("Цены:")]
    public float[]             panPrice;
    public Text[]              panPriceText;
    [Header("Скидки:")]
    public float               panDiscount;
    public GameObject[]        panDiscountPanel;
    public Text[]              panDiscountSizeText;
    [Header("Объём лотка:")]
    public Text                panVolText;
    public Text                washText;

    /// <summary>
    /// Cached copy of the stored "Money" value, refreshed on each IsMoneyEnoughForPanBuy call.
    /// </summary>
    private float              m_money;

    private void Awake()
    {
        PanItemActive();

        // Seeds the defaults only when absent, so saved progress survives a restart; Start reads
        // "PanVolUpgrade" and relies on it existing.
        if (!PlayerPrefs.HasKey("PanUpgrade"))
            PlayerPrefs.SetFloat("PanUpgrade", 0);
        if (!PlayerPrefs.HasKey("PanVolUpgrade"))
            PlayerPrefs.SetFloat("PanVolUpgrade", 1);
    }

    public void Start()
    {
        m_sounds = FindObjectOfType<Sounds>();
        // Both labels show the same stored volume, and every later update writes them together.
        panVolText.text = PlayerPrefs.GetFloat("PanVolUpgrade").ToString();
        washText.text   = panVolText.text;

        // Seeds the per-item discount counters before the discount labels are filled.
        StartPanDiscountNumber();
        PanDiscountText();
    }
    private void StartPanDiscountNumber()
    {
        for (int i = 0; i < panItem.Length; i++)
        {
            if (!PlayerPrefs.HasKey("UpgradePanDiscountItem" + i))
                PlayerPrefs.SetInt("UpgradePanDiscountItem" + i, 0);
        }
    }
    public void PanDiscountText()
    {
        for (int i = 0; i < panItem.Length; i++)
            panDiscountSizeText[i].text = panDiscount.ToString();
    }
    public void PriceText()
    {
        // A saved discounted price replaces the inspector price, so discounts persist across
        // sessions.
        for (int i = 0; i < panPriceText.Length; i++)
        {
            if (PlayerPrefs.HasKey("PanPrice" + i))
                panPrice[i] = PlayerPrefs.GetFloat("PanPrice" + i);

            panPriceText[i].text = panPrice[i].ToString("0.00");
        }
    }
    private void PanItemActive()
    {
        for (int i = 0; i < panItem.Length; i++)
        {
            // The key joins "PanItem" with the GameObject's string form, so it depends on the
            // object's name; 1 marks an item as still for sale.
            if (!PlayerPrefs.HasKey("PanItem" + panItem[i]))
                PlayerPrefs.SetInt("PanItem" + panItem[i], 1);
        }
    }
    /*Проверка статуса кнопки покупки товаров*/
    public void IsMoneyEnoughForPanBuy()
    {
        m_money = PlayerPrefs.GetFloat("Money");

        for (int i = 0; i < panBuyButton.Length; i++)
        {
            // A price equal to the balance still enables the button, e.g. money 50 and price 50.
            if (m_money >= panPrice[i])
                panBuyButton[i].GetComponent<Button>().interactable = true;
            else
                panBuyButton[i].GetComponent<Button>().interactable = false;
        }
    }
    /*Проверка наличия "доп. способа получения скидки"*/
    public void IsPanDiscountButtonActive()
    {
        int adsBonusDiscount = PlayerPrefs.GetInt("AdsBonusDiscount");

        for (int i = 0; i < panDiscountButton.Length; i++)
        {
            // Flag 1 means a discount is available: item discount buttons turn on and the ad
            // button turns off; otherwise the reverse. The ad button is set on every pass with the
            // same value.
            if (adsBonusDiscount == 1)
            {
                panDiscountButton[i].GetComponent<Button>().interactable = true;
                panAdsDiscountButton.GetComponent<Button>().interactable = false;
            }
            else
            {
                panDiscountButton[i].GetComponent<Button>().interactable = false;
                panAdsDiscountButton.GetComponent<Button>().interactable = true;
            }
        }
    }
    /*Работа с товарами*/
    public void IsPanItemActive()
    {
        for (int i = 0; i < panItem.Length; i++)
        {
            // Stored 1 shows the item, any other value hides it; ClosePanItem and PanBonusReturn
            // write this key.
            if (PlayerPrefs.GetInt("PanItem" + panItem[i]) == 1)
            {
                panItem[i].SetActive(true);
            }
            else
            {
                panItem[i].SetActive(false);
            }
        }
    }
    /*Покупка улучшений*/
    public void PanUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Bonuses add up, e.g. stored 0.5 plus bonus 0.25 gives 0.75.
        PlayerPrefs.SetFloat("PanUpgrade", PlayerPrefs.GetFloat("PanUpgrade") + panBonus[index]);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - panPrice[index]);

        panItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(ClosePanItem(index));
    }
    public void PanVolUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // The volume only ever rises to the bonus, e.g. 3 becomes 5 for bonus 5. With bonus 2 it
        // stays 3, but the price is still taken.
        if (panBonus[index] > PlayerPrefs.GetFloat("PanVolUpgrade"))
        {
            PlayerPrefs.SetFloat("PanVolUpgrade", panBonus[index]);
            panVolText.text = panBonus[index].ToString();
            washText.text = panVolText.text;
        }
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - panPrice[index]);

        panItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(ClosePanItem(index));
    }
    public void PanDoubleVolUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // The bonus must be at least the current volume. At 10 or more it adds, e.g. 10 plus 10
        // gives 20. Below 10 it replaces, e.g. 5 becomes 8 for bonus 8.
        if (panBonus[index] >= PlayerPrefs.GetFloat("PanVolUpgrade"))
        {
            if (PlayerPrefs.GetFloat("PanVolUpgrade") >= 10)
            {
                PlayerPrefs.SetFloat("PanVolUpgrade", PlayerPrefs.GetFloat("PanVolUpgrade") + panBonus[index]);
                panVolText.text = PlayerPrefs.GetFloat("PanVolUpgrade").ToString();
                washText.text = panVolText.text;
            }
            else
            {
                PlayerPrefs.SetFloat("PanVolUpgrade", panBonus[index]);
                panVolText.text = panBonus[index].ToString();
                washText.text = panVolText.text;
            }
        }
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - panPrice[index]);

        panItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(ClosePanItem(index));
    }
    public void MinGoldUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // The cast drops any fraction, so a bonus of 2.7 adds 2.
        PlayerPrefs.SetInt("MinGold", PlayerPrefs.GetInt("MinGold") + (int)panBonus[index]);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - panPrice[index]);

        panItem[index].GetComponent<Animator>().enabled = true;

        StartCoroutine(ClosePanItem(index));
    }
    /*Получить скидку при просмотре рекламы*/
    public void GetPanDiscount(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // The discount compounds on the current price, e.g. 100 at 20 percent becomes 80, then 64
        // after a second discount.
        panPrice[index] = panPrice[index] - panPrice[index] * panDiscount / 100;
        panPriceText[index].text = panPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("PanPrice" + index, panPrice[index]);
        // Clears the ad flag and counts this discount before the buttons are refreshed, so the
        // refresh disables the discount buttons and checks affordability against the new price.
        PlayerPrefs.SetInt("AdsBonusDiscount", 0);
        PlayerPrefs.SetInt("UpgradePanDiscountItem" + index, PlayerPrefs.GetInt("UpgradePanDiscountItem" + index) + 1);
        IsPanDiscountButtonActive();
        IsMoneyEnoughForPanBuy();
        ClosePanDiscountPanel();
    }

    /*Обработка бонусов*/
    public void PanBonusReturn()
    {
        // A stored 0 means the item was bought, so its bonus is removed again; for items 5 and 8 a
        // fixed 15 is taken from "MinGold".
        if (PlayerPrefs.GetInt("PanItem" + panItem[4]) == 0)
        {
            PlayerPrefs.SetFloat("PanUpgrade", PlayerPrefs.GetFloat("PanUpgrade") - panBonus[4]);
        }
        if (PlayerPrefs.GetInt("PanItem" + panItem[10]) == 0)
        {
            PlayerPrefs.SetFloat("PanUpgrade", PlayerPrefs.GetFloat("PanUpgrade") - panBonus[10]);
        }
        if (PlayerPrefs.GetInt("PanItem" + panItem[5]) == 0)
        {
            PlayerPrefs.SetInt("MinGold", PlayerPrefs.GetInt("MinGold") - 15);
        }
        if (PlayerPrefs.GetInt("PanItem" + panItem[8]) == 0)
        {
            PlayerPrefs.SetInt("MinGold", PlayerPrefs.GetInt("MinGold") - 15);
        }
        // The volume returns to its default of 1, the same value Awake seeds.
        PlayerPrefs.SetFloat("PanVolUpgrade", 1);
        panVolText.text = PlayerPrefs.GetFloat("PanVolUpgrade").ToString();
        washText.text = panVolText.text;

        // Each listed item is marked for sale again, its scale and Animator are reset, and its buy
        // button component is re-enabled.
        int[] closeItems = new int[8] { 3, 7, 11, 12, 4, 10, 5, 8 };
        for (int i = 0; i < closeItems.Length; i++)
        {
            PlayerPrefs.SetInt("PanItem" + panItem[closeItems[i]], 1);
            panItem[closeItems[i]].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            panItem[closeItems[i]].GetComponent<Animator>().enabled = false;
            panBuyButton[closeItems[i]].GetComponent<Button>().enabled = true;
        }
    }
    /*Закрытии панели скидки*/
    public void ClosePanDiscountPanel()
    {
        for (int i = 0; i < panItem.Length; i++)
        {
            // An item's discount panel hides once it has been discounted five or more times.
            if (PlayerPrefs.GetInt("UpgradePanDiscountItem" + i) >= 5)
                panDiscountPanel[i].SetActive(false);
        }
    }
    /*Закрыть улучшение*/
    IEnumerator ClosePanItem(int index)
    {
        // The button component is disabled and affordability is re-checked against the reduced
        // money. The item is then marked bought before the one-second wait, so the stored state is
        // already changed while the item stays visible.
        panBuyButton[index].GetComponent<Button>().enabled = false;
        IsMoneyEnoughForPanBuy();
        PlayerPrefs.SetInt("PanItem" + panItem[index], 0);
        yield return new WaitForSeconds(1);
        panItem[index].SetActive(false);
    }
}
