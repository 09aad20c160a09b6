/*
 * Sets the labels of a single-hire staff panel in Russian or English from the saved "Language"
 * preference, once in Start and again whenever ChangeStaffItemLang is called. Unlike the shop
 * panels it uses no arrays, only seven individual Text references, each of which must be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffLang : MonoBehaviour
{
    public Text staffN;
    public Text staffItem;
    public Text staffBonus;
    public Text staffPrice;
    public Text staffAimNotEnough;
    public Text staffGetB;
    public Text staffExitB;

    // Start is called before the first frame update
    void Start()
    {
        ChangeStaffItemLang();
    }

    /// <summary>
    /// A missing or unrecognized language value skips both blocks, so the labels keep whatever text
    /// they had.
    /// </summary>
    public void ChangeStaffItemLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus")
        {
            staffN.text = "Персонал";
            staffItem.text = "\"Просто Джо\"...";
            staffBonus.text = "Добывает породу \"24 часа в сутки\"...";
            staffPrice.text = "Плата в неделю:";
            staffAimNotEnough.text = "Не достаточно достигнуто целей...";
            staffGetB.text = "Нанять";
            staffExitB.text = "Закрыть";
        }
        else if (PlayerPrefs.GetString("Language") == "Eng")
        {
            staffN.text = "Staff";
            staffItem.text = "\"Just Joe\"...";
            staffBonus.text = "Digs \"24 hours a day\"...";
            staffPrice.text = "Fee per week:";
            staffAimNotEnough.text = "Not enough goals achieved...";
            staffGetB.text = "Hire";
            staffExitB.text = "Close";
        }
    }
}
