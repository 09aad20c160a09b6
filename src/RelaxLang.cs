/*
 * Localizes a ten-item rest-and-work shop panel, choosing Russian or English texts from the
 * PlayerPrefs "Language" value. Start paints the panel once, and ChangeRelaxItemLang can be run
 * again after a language switch. Each item's bonus is one of two fixed descriptions. Both
 * languages write these per index in the same order, so relaxItem[i] and relaxBonus[i] always
 * describe the same purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class RelaxLang : MonoBehaviour
{
    [Header("Названиe")]
    public Text relaxN;

    [Header("Тексты рекламы")]
    public Text relaxAdsN;
    public Text[] relaxPriceAds;
    public Text[] relaxCostAds;

    [Header("Названия товаров")]
    public Text[] relaxItem;

    [Header("Тексты бонусов")]
    public Text[] relaxBonus;

    [Header("Кнопки")]
    public Text relaxAdsB;
    public Text[] relaxPriceB;
    public Text[] relaxCostB;
    public Text relaxExitB;

    // Start is called before the first frame update
    void Start()
    {
        ChangeRelaxItemLang();
    }

    public void ChangeRelaxItemLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus")
        {
            relaxN.text = "Витрина №3";

            relaxAdsN.text = "Купон на скидку от спонсора (будет показана реклама)";

            relaxItem[0].text = "1. Маска для сна";
            relaxItem[1].text = "2. Беруши";
            relaxItem[2].text = "3. Непромокаемые перчатки";
            relaxItem[3].text = "4. Турка для варки кофе";
            relaxItem[4].text = "5. Лупа";
            relaxItem[5].text = "6. Москитная сетка";
            relaxItem[6].text = "7. Налобный фонарь";
            relaxItem[7].text = "8. Анатомическая подушка";
            relaxItem[8].text = "9. Геологический молоток";
            relaxItem[9].text = "10. Анатомический матрас";

            // The two bonus kinds alternate unevenly: indices 0, 1, 5, 7 and 9 get the
            // rest-efficiency text, and indices 2, 3, 4, 6 and 8 get the work-efficiency text. For
            // example, index 3, the coffee pot, is a work bonus. The English block keeps this
            // mapping, so changing one entry means changing its counterpart there. The "\n" puts
            // the explanation on a second line.
            relaxBonus[0].text = "Эффективность отдыха +8%\n(на отдых требуется меньше времени)";
            relaxBonus[1].text = "Эффективность отдыха +8%\n(на отдых требуется меньше времени)";
            relaxBonus[2].text = "Эффективность труда + 8%\n(больше сил на работу или обучение)";
            relaxBonus[3].text = "Эффективность труда + 8%\n(больше сил на работу или обучение)";
            relaxBonus[4].text = "Эффективность труда + 8%\n(больше сил на работу или обучение)";
            relaxBonus[5].text = "Эффективность отдыха +8%\n(на отдых требуется меньше времени)";
            relaxBonus[6].text = "Эффективность труда + 8%\n(больше сил на работу или обучение)";
            relaxBonus[7].text = "Эффективность отдыха +8%\n(на отдых требуется меньше времени)";
            relaxBonus[8].text = "Эффективность труда + 8%\n(больше сил на работу или обучение)";
            relaxBonus[9].text = "Эффективность отдыха +8%\n(на отдых требуется меньше времени)";

            relaxAdsB.text = "Получить";
            relaxExitB.text = "Закрыть";

            // relaxCostAds, relaxPriceB and relaxCostB are indexed by each position of
            // relaxPriceAds, so none of them may be shorter.
            for (int i = 0; i < relaxPriceAds.Length; i++)
            {
                relaxPriceAds[i].text = "Текущая цена:";
                relaxCostAds[i].text = "Купон на скидку:";
                relaxPriceB[i].text = "Купить";
                relaxCostB[i].text = "Применить";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng")
        {
            relaxN.text = "Window №3";

            relaxAdsN.text = "Discount coupon from the sponsor (Ads'll be shown)";

            relaxItem[0].text = "1. Sleeping mask";
            relaxItem[1].text = "2. Earplugs";
            relaxItem[2].text = "3. Waterproof gloves";
            relaxItem[3].text = "4. Сoffee pot";
            relaxItem[4].text = "5. Loupe";
            relaxItem[5].text = "6. Mosquito net";
            relaxItem[6].text = "7. Headlamp";
            relaxItem[7].text = "8. Anatomic pillow";
            relaxItem[8].text = "9. Geological hammer";
            relaxItem[9].text = "10. Anatomical mattress";

            // Same index-to-kind mapping as the Russian block: rest at 0, 1, 5, 7, 9 and work at
            // the rest.
            relaxBonus[0].text = "Efficiency of rest + 8%\n(it takes less time to rest)";
            relaxBonus[1].text = "Efficiency of rest + 8%\n(it takes less time to rest)";
            relaxBonus[2].text = "Efficiency of work + 8%\n(more strength for work or learn)";
            relaxBonus[3].text = "Efficiency of work + 8%\n(more strength for work or learn)";
            relaxBonus[4].text = "Efficiency of work + 8%\n(more strength for work or learn)";
            relaxBonus[5].text = "Efficiency of rest + 8%\n(it takes less time to rest)";
            relaxBonus[6].text = "Efficiency of work + 8%\n(more strength for work or learn)";
            relaxBonus[7].text = "Efficiency of rest + 8%\n(it takes less time to rest)";
            relaxBonus[8].text = "Efficiency of work + 8%\n(more strength for work or learn)";
            relaxBonus[9].text = "Efficiency of rest + 8%\n(it takes less time to rest)";

            relaxAdsB.text = "Get";
            relaxExitB.text = "Close";

            for (int i = 0; i < relaxPriceAds.Length; i++)
            {
                relaxPriceAds[i].text = "Current price:";
                relaxCostAds[i].text = "Discount coupon:";
                relaxPriceB[i].text = "Buy";
                relaxCostB[i].text = "Apply";
            }
        }
    }
}
