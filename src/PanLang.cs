/*
 * Fills the labels of a shop panel that lists thirteen items and their bonuses, in Russian or
 * English according to the PlayerPrefs "Language" value. Start applies the texts once, and
 * ChangePanItemLang can be called again after a language switch to repaint. Fixed slots such as
 * item names and bonuses are set by index. The repeated price and coupon captions of each offer
 * row are set in a loop.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanLang : MonoBehaviour
{
    [Header("Названиe")]
    public Text panN;

    [Header("Тексты рекламы")]
    public Text panAdsN;
    /// <summary>
    /// These are parallel arrays: the loop walks panPriceAds and uses the same index into
    /// panCostAds, panPriceB and panCostB, so each of those needs at least as many elements as
    /// panPriceAds.
    /// </summary>
    public Text[] panPriceAds;
    public Text[] panCostAds;

    [Header("Названия товаров")]
    public Text[] panItem;

    [Header("Тексты бонусов")]
    public Text[] panBonus;

    [Header("Кнопки")]
    public Text panAdsB;
    public Text[] panPriceB;
    public Text[] panCostB;
    public Text panExitB;

    // Start is called before the first frame update
    void Start()
    {
        ChangePanItemLang();
    }

    public void ChangePanItemLang()
    {
        // If the stored value is neither code, both blocks are skipped and every label keeps its
        // current text.
        if (PlayerPrefs.GetString("Language") == "Rus")
        {
            panN.text = "Витрина №2";

            panAdsN.text = "Купон на скидку от спонсора (будет показана реклама)";

            panItem[0].text = "1. Пинцет старателя";
            panItem[1].text = "2. Магнит";
            panItem[2].text = "3. Бутылочка с пипеткой";
            panItem[3].text = "4. Лоток средний";
            panItem[4].text = "5. Сито";
            panItem[5].text = "6. Доводочный лоток";
            panItem[6].text = "7. Рабочее место";
            panItem[7].text = "8. Шлюз для промывки породы";
            panItem[8].text = "9. Шлюз для доводки концентрата";
            panItem[9].text = "10. Спец. одежда";
            panItem[10].text = "11. Ручная установка для просеивания";
            panItem[11].text = "12. Пром. шлюз с бункером";
            panItem[12].text = "13. Второй пром. шлюз";

            panBonus[0].text = "Скорость промывки породы: +3%";
            panBonus[1].text = "Скорость промывки породы: +5%";
            panBonus[2].text = "Скорость промывки породы: +5%";
            // Volume entries state an amount, except index 12, which shows an increase ("+10").
            // The speed and minimum-gold entries are percentage increases.
            panBonus[3].text = "Объём промывки: 2.5л";
            panBonus[4].text = "Скорость промывки породы: +7%";
            panBonus[5].text = "Минимум золота за промывку: +10%";
            panBonus[6].text = "Скорость промывки породы: +8%";
            panBonus[7].text = "Объём промывки: 5л";
            panBonus[8].text = "Минимум золота за промывку: +10%";
            panBonus[9].text = "Скорость промывки породы: +10%";
            panBonus[10].text = "Скорость промывки породы: +12%";
            panBonus[11].text = "Объём промывки: 10л";
            panBonus[12].text = "Объём промывки: +10л";

            panAdsB.text = "Получить";
            panExitB.text = "Закрыть";

            // One iteration per offer row. With three rows, for example, indices 0, 1 and 2 of all
            // four arrays are written, and any extra elements in the other three arrays keep their
            // current text.
            for (int i = 0; i < panPriceAds.Length; i++)
            {
                panPriceAds[i].text = "Текущая цена:";
                panCostAds[i].text = "Купон на скидку:";
                panPriceB[i].text = "Купить";
                panCostB[i].text = "Применить";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng")
        {
            panN.text = "Window №2";

            panAdsN.text = "Discount coupon from the sponsor (Ads'll be shown)";

            panItem[0].text = "1. Tweezers";
            panItem[1].text = "2. Magnet";
            panItem[2].text = "3. Bottle with pipette";
            panItem[3].text = "4. Medium pan";
            panItem[4].text = "5. Sieve";
            panItem[5].text = "6. Finishing pan";
            panItem[6].text = "7. Workplace";
            panItem[7].text = "8. Sluice";
            panItem[8].text = "9. Gold finishing sluice";
            panItem[9].text = "10. Protective clothing";
            panItem[10].text = "11. Manual sifting unit";
            panItem[11].text = "12. Flushing sluice";
            panItem[12].text = "13. The second flushing sluice";

            panBonus[0].text = "Panning speed: +3%";
            panBonus[1].text = "Panning speed: +5%";
            panBonus[2].text = "Panning speed: +5%";
            panBonus[3].text = "The panning volume: 2.5 L";
            panBonus[4].text = "Panning speed: +7%";
            panBonus[5].text = "Minimum gold per panning: +10%";
            panBonus[6].text = "Panning speed: +8%";
            panBonus[7].text = "The panning volume: 5L";
            panBonus[8].text = "Minimum gold per panning: +10%";
            panBonus[9].text = "Panning speed: +10%";
            panBonus[10].text = "Panning speed: +12%";
            panBonus[11].text = "The panning volume: 10L";
            panBonus[12].text = "The panning volume: +10L";

            panAdsB.text = "Get";
            panExitB.text = "Close";

            // Mirrors the Russian loop, with the same length rule for the four parallel arrays.
            for (int i = 0; i < panPriceAds.Length; i++)
            {
                panPriceAds[i].text = "Current price:";
                panCostAds[i].text = "Discount coupon:";
                panPriceB[i].text = "Buy";
                panCostB[i].text = "Apply";
            }
        }
    }
}
