/*
 * Runs an upgrade shop paid in Exp, with every purchase reading and writing its state through
 * PlayerPrefs rather than fields. Each item is a slot index shared by parallel Inspector arrays.
 * Awake seeds default stat values and open-item flags. PriceText and IsExpItemActive restore
 * labels and visibility from saved data. A purchase method charges Exp, changes a stat, advances
 * the slot's price, counter and level, then calls its own limit method; at set purchase counts
 * that method either gates the price panel on AimCount or retires the item through CloseExpItem.
 * Every purchase ends by re-running IsExpEnoughForBuy.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ExpUp : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start. Every purchase method plays this object's button clip, so a purchase
    /// before Start has run has no sound source to read.
    /// </summary>
    Sounds _sounds;

    [Header("Товары:")]
    public GameObject[] expItem;
    [Header("Панели:")]
    public GameObject[] pricePanel;
    public GameObject[] aimPanel;
    [Header("Кнопки:")]
    public Button[] expBuyButton;
    [Header("Цены:")]
    public float[] expPrice;
    public Text[] expTextPrice;
    [Header("Бонус:")]
    public float[] expBonus;
    [Header("Уровни:")]
    public Text[] levelText;
    /// <summary>
    /// Only IsExpEnoughForBuy writes and reads this cached balance; the purchase methods read Exp
    /// straight from PlayerPrefs instead.
    /// </summary>
    float exp;
    float minGold;
    float maxGold;

    void Awake()
    {
        // Runs in Awake so the ExpItem flags exist before IsExpItemActive reads them; a missing
        // flag would read as 0 and hide the item.
        ExpItemActive();

        // Each default is written only when its key is missing, so a returning player's values are
        // left alone and purchases keep adding to or subtracting from them. For example,
        // VideoNeedTime starts at 47 and RentTime at 23 on a fresh save.
        if (!PlayerPrefs.HasKey("MinGold"))
        {
            PlayerPrefs.SetInt("MinGold", 0);
        }
        if (!PlayerPrefs.HasKey("MaxGold"))
        {
            PlayerPrefs.SetInt("MaxGold", 0);
        }
        if (!PlayerPrefs.HasKey("SkillUpgrade"))
        {
            PlayerPrefs.SetFloat("SkillUpgrade", 0.02f);
        }
        if (!PlayerPrefs.HasKey("DiggerScoopUpgrade"))
        {
            PlayerPrefs.SetFloat("DiggerScoopUpgrade", 10);
        }
        if (!PlayerPrefs.HasKey("DiggerSpeedUpgrade"))
        {
            PlayerPrefs.SetFloat("DiggerSpeedUpgrade", 1);
        }
        if (!PlayerPrefs.HasKey("DigAutoPan"))
        {
            PlayerPrefs.SetInt("DigAutoPan", 0);
        }
        if (!PlayerPrefs.HasKey("PanAutoDig"))
        {
            PlayerPrefs.SetInt("PanAutoDig", 0);
        }
        if (!PlayerPrefs.HasKey("AffirmationSkill"))
        {
            PlayerPrefs.SetFloat("AffirmationSkill", 0.04f);
        }
        if (!PlayerPrefs.HasKey("RatingUpgrade"))
        {
            PlayerPrefs.SetFloat("RatingUpgrade", 0.1f);
        }
        if (!PlayerPrefs.HasKey("VideoNeedTime"))
        {
            PlayerPrefs.SetInt("VideoNeedTime", 47);
        }
        if (!PlayerPrefs.HasKey("RentTime"))
        {
            PlayerPrefs.SetInt("RentTime", 23);
        }
    }

    public void Start()
    {
        // Looks up the scene's Sounds object once; if none exists, _sounds stays null.
        _sounds = FindObjectOfType<Sounds>();
    }

    /// <summary>
    /// Slots never bought keep their Inspector price, and their level label keeps whatever text it
    /// already has, because only a purchase writes a Level key. The loop runs over expTextPrice, so
    /// expPrice and levelText need at least as many entries.
    /// </summary>
    public void PriceText()
    {
        for (int i = 0; i < expTextPrice.Length; i++)
        {
            if (PlayerPrefs.HasKey("ExpPrice" + i))
            {
                expPrice[i] = PlayerPrefs.GetFloat("ExpPrice" + i);
            }
            // The 0.00 format always shows two decimals, so a stored 2.8 displays as 2.80.
            expTextPrice[i].text = expPrice[i].ToString("0.00");
            if(PlayerPrefs.HasKey("Level" + i))
            {
                // The label shows the saved level, which is one more than the number of purchases,
                // since a level starts at 1 and each purchase adds 1.
                levelText[i].text = "№ " + PlayerPrefs.GetInt("Level" + i).ToString();
            }
        }
    }

    /// <summary>
    /// The key joins ExpItem with the GameObject's string form, not the slot index, so items whose
    /// string forms match share one flag. Flags are written only when missing, so a 0 saved by
    /// CloseExpItem is kept.
    /// </summary>
    void ExpItemActive()
    {
        for (int i = 0; i < expItem.Length; i++)
        {
            if (!PlayerPrefs.HasKey("ExpItem" + expItem[i]))
            {
                PlayerPrefs.SetInt("ExpItem" + expItem[i], 1);
            }
        }
    }

    /// <summary>
    /// A saved 1 shows the item and anything else hides it. CloseExpItem writes 0, so a retired
    /// item stays hidden on every later call.
    /// </summary>
    public void IsExpItemActive() 
    {
        for (int i = 0; i < expItem.Length; i++) 
        {
            if (PlayerPrefs.GetInt("ExpItem" + expItem[i]) == 1) 
            {
                expItem[i].SetActive(true);
            } else {
                expItem[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Turns each buy button on or off by comparing Exp with the current price. The purchase
    /// methods do not check the balance themselves; each ends by calling this, and it must be called
    /// again whenever Exp changes. Otherwise a stale enabled button lets Exp go negative.
    /// </summary>
    public void IsExpEnoughForBuy()
    {
        exp = PlayerPrefs.GetFloat("Exp");
        // Rounds to two places so float drift from repeated subtraction cannot leave a button off:
        // 4.9999 becomes 5.00 and passes against a 5.00 price. Math.Round here rounds exact halves
        // to the even digit.
        exp = System.Convert.ToSingle(System.Math.Round(exp, 2));
        // The loop length comes from expBuyButton, so expPrice needs at least as many entries.
        for (int i = 0; i < expBuyButton.Length; i++)
        {
            if (exp >= expPrice[i])
            {
                // A retired slot's Button component is disabled by CloseExpItem, so setting
                // interactable here does not make it clickable again.
                expBuyButton[i].GetComponent<Button>().interactable = true;
            }
            else
            {
                expBuyButton[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// The purchase methods share one order of steps: seed the saved price, apply the bonus, charge
    /// the current price, raise and round the price, save it, count the purchase, raise the level,
    /// check milestones, then refresh the buy buttons. Charging has to happen before the price is
    /// raised, or the player pays the next level's price.
    /// </summary>
    public void DigUpgrade(int index)
    {
        // Uses the camera tagged MainCamera and the volume saved under SoundsVolume, which reads 0
        // if it was never saved.
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        // On the first purchase the Inspector price is saved, so the read on the next line has a
        // value. From then on the saved price replaces the array entry.
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Awake does not seed DigUpgrade, and GetFloat reads a missing key as 0, so the first
        // purchase writes just the bonus.
        PlayerPrefs.SetFloat("DigUpgrade", PlayerPrefs.GetFloat("DigUpgrade") + expBonus[index]);
        // Example: with Exp 5.00 and price 2.00, Exp drops to 3.00 and IsExpEnoughForBuy compares
        // the remaining balance against the new price.
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // A flat step with no cap: 2.00 becomes 2.80, then 3.60.
        expPrice[index] += 0.8f;
        // Rounding to two places keeps float error from the repeated additions from building up in
        // the saved price.
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        // The counter starts at 0, so the first purchase makes it 1. The limit method checks its
        // milestones against this count.
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        // The level is seeded at 1 and raised at once, so the first purchase shows № 2.
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // Has to come after the counter is raised, since the limit method switches on the updated
        // count. On the final milestone it also overwrites the two labels written just above.
        DigLimit(index);
        IsExpEnoughForBuy();
    }

    public void PanUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        PlayerPrefs.SetFloat("PanUpgrade", PlayerPrefs.GetFloat("PanUpgrade") + expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Step of 1.2 per purchase with no cap: 3.00 goes to 4.20, then 5.40.
        expPrice[index] += 1.2f;
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // PanLimit gates at 10, 20, 30 and 40 purchases and retires the item at 50.
        PanLimit(index);
        IsExpEnoughForBuy();
    }

    public void MinGoldUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // The cast truncates toward zero, so a bonus of 2.7 adds 2 to the int key MinGold, which
        // Awake seeds at 0.
        PlayerPrefs.SetInt("MinGold", PlayerPrefs.GetInt("MinGold") + (int)expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Step of 1.5 with no cap: 4.00 goes to 5.50, then 7.00.
        expPrice[index] += 1.5f;
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        MinGoldLimit(index);
        IsExpEnoughForBuy();
    }

    public void MaxGoldUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Same truncating cast as MinGoldUpgrade, applied to the int key MaxGold.
        PlayerPrefs.SetInt("MaxGold", PlayerPrefs.GetInt("MaxGold") + (int)expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Step of 1.9 with no cap: 2.00 goes to 3.90, then 5.80.
        expPrice[index] += 1.9f;
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        MaxGoldLimit(index);
        IsExpEnoughForBuy();
    }

    public void EnduranceUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Awake does not seed EnduranceUpgrade, so the first purchase adds the bonus to 0.
        PlayerPrefs.SetFloat("EnduranceUpgrade", PlayerPrefs.GetFloat("EnduranceUpgrade") + expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // The test uses the price before the step, so growth stops at the first value of 50 or
        // more. From 25 it goes 35, 45, 55 and then stays at 55.
        if (expPrice[index] < 50f)
        {
            expPrice[index] += 10f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // EnduranceLimit gates at 10 and 20 purchases and retires the item at 30.
        EnduranceLimit(index);
        IsExpEnoughForBuy();
    }

    public void RestUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // The only purchase that subtracts its bonus. Awake does not seed RestUpgrade, so with a
        // bonus of 0.5 the first purchase takes it from 0 to -0.5.
        PlayerPrefs.SetFloat("RestUpgrade", PlayerPrefs.GetFloat("RestUpgrade") - expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Same cap rule as EnduranceUpgrade: steps of 10 until the price first reaches 50 or more.
        if (expPrice[index] < 50f) {
            expPrice[index] += 10f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        RestLimit(index);
        IsExpEnoughForBuy();
    }

    public void SkillUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Starts from Awake's 0.02 default. With a bonus of 0.01, the ten purchases SkillLimit
        // allows reach 0.12.
        PlayerPrefs.SetFloat("SkillUpgrade", PlayerPrefs.GetFloat("SkillUpgrade") + expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Step of 35 with no cap. SkillLimit retires the slot after 10 purchases, so the price
        // climbs at most 350 above its start.
        expPrice[index] += 35f;
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        SkillLimit(index);
        IsExpEnoughForBuy();
    }

    public void DiggerUpgrade(int index) 
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Scoop grows by the bonus from Awake's default of 10, while speed drops by a fixed 0.05
        // from its default of 1. Over the 17 purchases DiggerLimit allows, speed reaches about
        // 0.15.
        PlayerPrefs.SetFloat("DiggerScoopUpgrade", PlayerPrefs.GetFloat("DiggerScoopUpgrade") + expBonus[index]);
        PlayerPrefs.SetFloat("DiggerSpeedUpgrade", PlayerPrefs.GetFloat("DiggerSpeedUpgrade") - 0.05f);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Step of 10 with no cap.
        expPrice[index] += 10f;
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        DiggerLimit(index);
        IsExpEnoughForBuy();
    }

    public void DigAutoPan(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // The flag is set rather than added to. DigAutoPanLimit retires the slot on this first
        // purchase.
        PlayerPrefs.SetInt("DigAutoPan", 1);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // The price is neither raised nor rounded here, so the label and the saved price repeat
        // the amount just charged.
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        DigAutoPanLimit(index);
        IsExpEnoughForBuy();
    }

    public void PanAutoDig(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Mirrors DigAutoPan with its own flag key. PanAutoDigLimit also retires the slot after
        // one purchase.
        PlayerPrefs.SetInt("PanAutoDig", 1);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        PanAutoDigLimit(index);
        IsExpEnoughForBuy();
    }

    public void AffirmationSkill(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Starts from Awake's 0.04 default.
        PlayerPrefs.SetFloat("AffirmationSkill", PlayerPrefs.GetFloat("AffirmationSkill") + expBonus[index]);
        // AffirmationAddSize is overwritten with the new total rather than given the bonus, so
        // after each purchase both keys hold the same value. From 0.04 with a bonus of 0.01, both
        // become 0.05.
        PlayerPrefs.SetFloat("AffirmationAddSize", PlayerPrefs.GetFloat("AffirmationSkill"));
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Grows by 5 only while below 100. A 10.00 start reaches 100.00 after 18 purchases and
        // stays there.
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 5f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        AffirmationSkillLimit(index);
        IsExpEnoughForBuy();
    }

    public void CharismaUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Adds to RatingUpgrade, which Awake seeds at 0.1.
        PlayerPrefs.SetFloat("RatingUpgrade", PlayerPrefs.GetFloat("RatingUpgrade") + expBonus[index]);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Steps of 10 while below 100. A 5.00 start runs 15, 25 … 95, then 105.00, and stays
        // there.
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 10f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // After 99 purchases the level label briefly reads № 100 before CharismaLimit replaces it
        // with max.
        CharismaLimit(index);
        IsExpEnoughForBuy();
    }

    public void LassoUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // A fixed +1 to both the minimum and maximum; expBonus is not read. Awake seeds neither
        // key, so after 5 purchases both are 5 if nothing else writes them.
        PlayerPrefs.SetInt("MinLassoLikeUpgrade", PlayerPrefs.GetInt("MinLassoLikeUpgrade") + 1);
        PlayerPrefs.SetInt("MaxLassoLikeUpgrade", PlayerPrefs.GetInt("MaxLassoLikeUpgrade") + 1);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Steps of 5 while below 100.
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 5f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // LassoUpgradeLimit retires the slot at 45 purchases.
        LassoUpgradeLimit(index);
        IsExpEnoughForBuy();
    }

    public void ShootingUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // The maximum grows twice as fast as the minimum: after 10 purchases they have risen by 10
        // and 20.
        PlayerPrefs.SetInt("MinShootingLikeUpgrade", PlayerPrefs.GetInt("MinShootingLikeUpgrade") + 1);
        PlayerPrefs.SetInt("MaxShootingLikeUpgrade", PlayerPrefs.GetInt("MaxShootingLikeUpgrade") + 2);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 5f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // ShootingUpgradeLimit retires the slot at 50 purchases.
        ShootingUpgradeLimit(index);
        IsExpEnoughForBuy();
    }

    public void RidingUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Rises of +1 and +3 widen the gap between minimum and maximum by 2 per purchase.
        PlayerPrefs.SetInt("MinRidingLikeUpgrade", PlayerPrefs.GetInt("MinRidingLikeUpgrade") + 1);
        PlayerPrefs.SetInt("MaxRidingLikeUpgrade", PlayerPrefs.GetInt("MaxRidingLikeUpgrade") + 3);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 5f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // RidingUpgradeLimit retires the slot at 55 purchases.
        RidingUpgradeLimit(index);
        IsExpEnoughForBuy();
    }

    public void VideoNeedTimeUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Counts down by 1 from Awake's 47. The limit retires the slot at 36 purchases, leaving
        // 11.
        PlayerPrefs.SetInt("VideoNeedTime", PlayerPrefs.GetInt("VideoNeedTime") - 1);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Steps of 10 while below 100.
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 10f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        VideoNeedTimeUpgradeLimit(index);
        IsExpEnoughForBuy();
    }

    public void RentTimeUpgrade(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Counts up by 1 from Awake's 23. The limit retires the slot at 24 purchases, reaching 47.
        PlayerPrefs.SetInt("RentTime", PlayerPrefs.GetInt("RentTime") + 1);
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        if (expPrice[index] < 100f)
        {
            expPrice[index] += 10f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        RentTimeUpgradeLimit(index);
        IsExpEnoughForBuy();
    }

    public void LikesPriceDecrease(int index)
    {
        AudioSource.PlayClipAtPoint(_sounds.getButtonSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
        if (!PlayerPrefs.HasKey("ExpPrice" + index))
        {
            PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        }
        expPrice[index] = PlayerPrefs.GetFloat("ExpPrice" + index);
        // Apart from charging Exp and advancing the price, counter and level, this method writes
        // no other saved value.
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") - expPrice[index]);
        // Steps of 5 while below 200, so this price can climb higher than the other capped prices.
        if (expPrice[index] < 200f)
        {
            expPrice[index] += 5f;
        }
        expPrice[index] = System.Convert.ToSingle(System.Math.Round(expPrice[index], 2));
        expTextPrice[index].text = expPrice[index].ToString("0.00");
        PlayerPrefs.SetFloat("ExpPrice" + index, expPrice[index]);
        if (!PlayerPrefs.HasKey("ExpBonusNumber" + index))
        {
            PlayerPrefs.SetInt("ExpBonusNumber" + index, 0);
        }
        PlayerPrefs.SetInt("ExpBonusNumber" + index, PlayerPrefs.GetInt("ExpBonusNumber" + index) + 1);
        if (!PlayerPrefs.HasKey("Level" + index))
        {
            PlayerPrefs.SetInt("Level" + index, 1);
        }
        PlayerPrefs.SetInt("Level" + index, PlayerPrefs.GetInt("Level" + index) + 1);
        levelText[index].text = "№ " + PlayerPrefs.GetInt("Level" + index).ToString();
        // The only retirement case in LikesPriceDecreaseUpgrade is 999 purchases.
        LikesPriceDecreaseUpgrade(index);
        IsExpEnoughForBuy();
    }

    /// <summary>
    /// Retires a slot in timed steps: clicks stop at once, the closed state is saved, and the item
    /// animates for two seconds before it is hidden. The coroutine runs on this component, so it
    /// stops if this object is deactivated during the waits.
    /// </summary>
    IEnumerator CloseExpItem(int index)
    {
        // Disables the Button component itself rather than its interactable flag, so a later
        // IsExpEnoughForBuy pass cannot make the button clickable again.
        expBuyButton[index].GetComponent<Button>().enabled = false;
        // Saved before the first wait, so the item stays hidden on later IsExpItemActive calls
        // even if the coroutine never finishes.
        PlayerPrefs.SetInt("ExpItem" + expItem[index], 0);

        yield return new WaitForSeconds(1f);

        // The item needs an Animator component. Enabling it lets the animation run during the
        // second wait, before the object is deactivated.
        expItem[index].GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(1f);

        expItem[index].SetActive(false);
    }

    /// <summary>
    /// Shows exactly one of the slot's two panels. The aim panel shows while AimCount is below
    /// count, and the price panel shows otherwise. AimCount reads 0 if never saved, so any count of
    /// 1 or more hides the price. Example: count 2 with AimCount 1 shows the aim panel, and
    /// AimCount 2 shows the price panel. The check runs only when called, so a later rise in
    /// AimCount does not switch the panels by itself.
    /// </summary>
    public void BlockOrUnblockPricePanel(int index, int count)
    {
        if (PlayerPrefs.GetInt("AimCount") < count)
        {
            pricePanel[index].SetActive(false);
            aimPanel[index].SetActive(true);
        }
        else
        {
            aimPanel[index].SetActive(false);
            pricePanel[index].SetActive(true);
        }
    }

    /// <summary>
    /// Matches only exact purchase counts, so a gate or retirement fires only on the purchase that
    /// reaches that number; counts in between leave the panels as they are. Here the price panel
    /// needs AimCount 1 at 15 purchases and AimCount 2 at 30, and the slot retires at 50.
    /// </summary>
    public void DigLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 15:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 30:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 50:
                // These strings replace the price and level text the purchase method just wrote;
                // the space before or after max is part of the shown text.
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                // CloseExpItem saves the closed flag at once and hides the item two seconds later.
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// The required AimCount rises by one every 10 purchases, from 1 at 10 to 4 at 40.
    /// </summary>
    public void PanLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 10:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 40:
                BlockOrUnblockPricePanel(index, 4);
                break;
            case 50:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Three gates, one every 10 purchases, with retirement at 40.
    /// </summary>
    public void MinGoldLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 10:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 40:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Gates fall at multiples of 9, but retirement comes at 35, eight purchases after the last
    /// gate.
    /// </summary>
    public void MaxGoldLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 9:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 18:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 27:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 35:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Same milestones as RestLimit: gates at 10 and 20 purchases, retirement at 30.
    /// </summary>
    public void EnduranceLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 10:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    public void RestLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 10:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Uneven gates at 2, 4, 6 and 9 purchases, with retirement one purchase after the last gate.
    /// </summary>
    public void SkillLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 2:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 4:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 6:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 9:
                BlockOrUnblockPricePanel(index, 4);
                break;
            case 10:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Beyond the count-0 case, the only gate is at 13 purchases, and retirement follows four
    /// purchases later at 17.
    /// </summary>
    public void DiggerLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            // A count of 0 means the slot has not been bought yet; here the price panel needs
            // AimCount 3.
            case 0:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 13:
                BlockOrUnblockPricePanel(index, 4);
                break;
            case 17:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// The first purchase brings the counter to 1, so the slot retires right after being bought
    /// once.
    /// </summary>
    public void DigAutoPanLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 1:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    public void PanAutoDigLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            // Same shape as DigAutoPanLimit, but before any purchase the price panel needs
            // AimCount 2.
            case 0:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 1:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Gates every 20 purchases and retirement at 60.
    /// </summary>
    public void AffirmationSkillLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 40:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 60:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Milestones sit one short of round numbers: 19, 39, 69 and 99.
    /// </summary>
    public void CharismaLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 19:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 39:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 69:
                BlockOrUnblockPricePanel(index, 4);
                break;
            case 99:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Gates at 20 and 30 purchases, then retirement at 45. The shooting and riding limits share
    /// these gates but retire at 50 and 55.
    /// </summary>
    public void LassoUpgradeLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 45:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    public void ShootingUpgradeLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 50:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    public void RidingUpgradeLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 20:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 30:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 55:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Gates every 12 purchases and retirement at 36.
    /// </summary>
    public void VideoNeedTimeUpgradeLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 12:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 24:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 36:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Gates every 8 purchases and retirement at 24.
    /// </summary>
    public void RentTimeUpgradeLimit(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 1);
                break;
            case 8:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 16:
                BlockOrUnblockPricePanel(index, 3);
                break;
            case 24:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }

    /// <summary>
    /// Before any purchase the price panel needs AimCount 2. Retirement comes only at 999
    /// purchases.
    /// </summary>
    public void LikesPriceDecreaseUpgrade(int index)
    {
        switch (PlayerPrefs.GetInt("ExpBonusNumber" + index))
        {
            case 0:
                BlockOrUnblockPricePanel(index, 2);
                break;
            case 999:
                expTextPrice[index].text = "max ";
                levelText[index].text = " max";
                StartCoroutine(CloseExpItem(index));
                break;
        }
    }
}
