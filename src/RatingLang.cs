/*
 * Translates a ten-item clothing shop panel between Russian and English based on the saved
 * "Language" preference. Start applies the texts and ChangeRatingItemLang repaints on demand.
 * Every item carries the same rating bonus, so the bonus labels are filled in a loop rather than
 * one by one.
 */
using UnityEngine;
using UnityEngine.UI;

public class RatingLang : MonoBehaviour
{
    [Header("Названиe")]
    public Text ratingN;

    [Header("Тексты рекламы")]
    public Text ratingAdsN;
    public Text[] ratingPriceAds;
    public Text[] ratingCostAds;

    [Header("Названия товаров")]
    public Text[] ratingItem;

    [Header("Тексты бонусов")]
    public Text[] ratingBonus;

    [Header("Кнопки")]
    public Text ratingAdsB;
    public Text[] ratingPriceB;
    public Text[] ratingCostB;
    public Text ratingExitB;

    // Start is called before the first frame update
    void Start()
    {
        ChangeRatingItemLang();
    }

    public void ChangeRatingItemLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus")
        {
            ratingN.text = "Витрина №4";

            ratingAdsN.text = "Купон на скидку от спонсора (будет показана реклама)";

            ratingItem[0].text = "1. Значок";
            ratingItem[1].text = "2. Бандана (шейный платок)";
            ratingItem[2].text = "3. Ковбойская шляпа";
            ratingItem[3].text = "4. Ковбойские перчатки";
            ratingItem[4].text = "5. Солнцезащитные очки";
            ratingItem[5].text = "6. Ковбойские сапоги";
            ratingItem[6].text = "7. Ковбойская рубашка";
            ratingItem[7].text = "8. Ковбойская жилетка";
            ratingItem[8].text = "9. Ковбойские штаны";
            ratingItem[9].text = "10. Ковбойская куртка";

            // Bounded by the item count rather than by ratingBonus's own length, which keeps each
            // named item paired with a bonus label at the same index.
            for (int i = 0; i < ratingItem.Length; i++)
            {
                ratingBonus[i].text = "Рост рейтинга + 0.3/час";
            }

            ratingAdsB.text = "Получить";
            ratingExitB.text = "Закрыть";

            // ratingCostAds, ratingPriceB and ratingCostB are read at each index up to
            // ratingPriceAds.Length - 1, so none of them may be shorter.
            for (int i = 0; i < ratingPriceAds.Length; i++)
            {
                ratingPriceAds[i].text = "Текущая цена:";
                ratingCostAds[i].text = "Купон на скидку:";
                ratingPriceB[i].text = "Купить";
                ratingCostB[i].text = "Применить";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng")
        {
            ratingN.text = "Window №4";

            ratingAdsN.text = "Discount coupon from the sponsor (Ads'll be shown)";

            ratingItem[0].text = "1. Badge";
            ratingItem[1].text = "2. Bandana (neckerchief)";
            ratingItem[2].text = "3. Cowboy hat";
            ratingItem[3].text = "4. Cowboy gloves";
            ratingItem[4].text = "5. Sunglasses";
            ratingItem[5].text = "6. Cowboy boots";
            ratingItem[6].text = "7. Cowboy shirt";
            ratingItem[7].text = "8. Cowboy vest";
            ratingItem[8].text = "9. Cowboy pants";
            ratingItem[9].text = "10. Cowboy jacket";

            for (int i = 0; i < ratingItem.Length; i++)
            {
                ratingBonus[i].text = "Rating increase + 0.3/hour";
            }

            ratingAdsB.text = "Get";
            ratingExitB.text = "Close";

            for (int i = 0; i < ratingPriceAds.Length; i++)
            {
                ratingPriceAds[i].text = "Current price:";
                ratingCostAds[i].text = "Discount coupon:";
                ratingPriceB[i].text = "Buy";
                ratingCostB[i].text = "Apply";
            }
        }
    }
}
