/*
 * Runs a shop of hireable staff items whose bought state, prices and wage schedule live in
 * PlayerPrefs. Buying an item deducts its price, sets the next payday seven days after the stored
 * day, turns the shared Digger flag on and hides the item after an animation. While the flag is
 * on, each frame checks the payday and either charges the wage again or resets the items and turns
 * the flag off. Per-item keys join a prefix with the item GameObject's string form, so renaming an
 * object starts a fresh key.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Staff : MonoBehaviour
{
    Click m_click;
    Sounds m_sounds;

    public GameObject diggerPanel;

    [Header("Товары:")]
    public GameObject[] staffItem;

    [Header("Кнопки:")]
    public Button[] staffBuyButton;

    [Header("Панели:")]
    public GameObject[] pricePanel;
    public GameObject[] aimPanel;

    [Header("Цены:")]
    public float[] staffPrice;
    public Text[] staffPriceText;

    float m_money;
    int m_nextPay;
    int m_currentDay;

    void Awake()
	{
        // Runs before any Start, so IsStaffItemActive finds each item key already set to 1
        // (available).
        StaffItemActive();

        if (!PlayerPrefs.HasKey("Digger"))
        {
            PlayerPrefs.SetString("Digger", "Off");
        }
    }

    void Start()
    {
        m_sounds = FindObjectOfType<Sounds>();
        m_click = FindObjectOfType<Click>();
    }

    void Update()
    {
		if (PlayerPrefs.GetString("Digger")=="On")
		{
            TimeOfPay();
		}
    }

    public void PriceText()
    {
        for (int i = 0; i < staffPriceText.Length; i++)
        {
            // A saved price replaces the inspector value in staffPrice, so later affordability
            // checks and wage charges use it too; staffPrice must be at least as long as
            // staffPriceText.
            if (PlayerPrefs.HasKey("StaffPrice" + i))
            {
                staffPrice[i] = PlayerPrefs.GetFloat("StaffPrice" + i);
            }

            staffPriceText[i].text = staffPrice[i].ToString();
        }
    }

    void StaffItemActive()
    {
        for (int i = 0; i < staffItem.Length; i++)
        {
            if(!PlayerPrefs.HasKey("StaffItem" + staffItem[i]))
            {
                PlayerPrefs.SetInt("StaffItem" + staffItem[i], 1);
            }
        }
    }

    public void IsMoneyEnoughForStaffBuy()
    {
        m_money = PlayerPrefs.GetFloat("Money");
        for (int i = 0; i < staffBuyButton.Length; i++)
        {
            // Equal money counts as enough: 50 against a price of 50 enables the button.
            if (m_money >= staffPrice[i])
            {
                staffBuyButton[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                staffBuyButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void IsStaffItemActive()
    {
        for (int i = 0; i < staffItem.Length; i++)
        {
            if (PlayerPrefs.GetInt("StaffItem" + staffItem[i]) == 1)
            {
                staffItem[i].SetActive(true);

            }
            else
            {
                staffItem[i].SetActive(false);
            }
        }
    }

    public void GetDigger(int index)
    {
        AudioSource.PlayClipAtPoint(m_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // Buying on day 3 stores 10 as the next payday.
        PlayerPrefs.SetInt("NextPay", PlayerPrefs.GetInt("Day") + 7);
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - staffPrice[index]);
        PlayerPrefs.SetString("Digger", "On");
        staffItem[index].GetComponent<Animator>().enabled = true;
        StartCoroutine(CloseStaffItem(index));
    }

    public void IsWorkerEnable()
    {
        // Needs an AimCount of at least three; then each item's aim panel gives way to its price
        // panel, so both panel arrays must be at least as long as staffItem.
        if (PlayerPrefs.GetInt("AimCount") > 2)
        {
            for (int i = 0; i < staffItem.Length; i++)
            {
                    aimPanel[i].SetActive(false);
                    pricePanel[i].SetActive(true);
            }
        }
    }

    public void TimeOfPay()
    {
        m_nextPay = PlayerPrefs.GetInt("NextPay");
        m_currentDay = PlayerPrefs.GetInt("Day");
        m_money = PlayerPrefs.GetFloat("Money");

        for (int i = 0; i < staffItem.Length; i++)
        {
            // Payment runs only when the stored day equals the payday exactly.
            if (m_currentDay == m_nextPay)
            {
                if (m_money >= staffPrice[i])
                {
                    // Paying moves the payday seven days after the current day.
                    PlayerPrefs.SetInt("NextPay", PlayerPrefs.GetInt("Day") + 7);
                    PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - staffPrice[i]);
                    m_click.MoneyTextUpdate();
                }
                else
                {
                    // Without the money, the item is marked available again, its scale and
                    // animation are reset, the digger panel is shown, and the Digger flag is
                    // cleared, which stops Update calling this method.
                    PlayerPrefs.SetInt("StaffItem" + staffItem[i], 1);
                    staffItem[i].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                    staffItem[i].GetComponent<Animator>().enabled = false;
                    diggerPanel.SetActive(true);
                    PlayerPrefs.SetString("Digger", "Off");
                }
            }
        }
    }

    /// <summary>
    /// Undoes the changes made by CloseStaffItem, so the item can be bought again.
    /// </summary>
    public void HandleStaffItemActive(int index)
    {
        PlayerPrefs.SetInt("StaffItem" + staffItem[index], 1);
        staffItem[index].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        staffItem[index].GetComponent<Animator>().enabled = false;
        staffBuyButton[index].GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// Marks the item bought at once and disables its button to block a second purchase; the
    /// one-second wait gives the animator started in GetDigger time to play before the object is
    /// hidden.
    /// </summary>
    IEnumerator CloseStaffItem(int index)
    {
        staffBuyButton[index].GetComponent<Button>().enabled = false;
        PlayerPrefs.SetInt("StaffItem" + staffItem[index], 0);
        yield return new WaitForSeconds(1f);
        staffItem[index].SetActive(false);
    }
}
