/*
 * Relabels the likes shop window in Russian or English according to the "Language" PlayerPrefs
 * string, once from Start and again on each call to ChangeLikeItemLang. The five items and their
 * bonuses are named by fixed index. Two loops fill the repeated captions: one for purchase rows,
 * sized by likePriceName, and one for rental rows, sized by likeRentName.
 */
using UnityEngine;
using UnityEngine.UI;

public class LikesLang: MonoBehaviour
{
    [Header("Названиe")]
    public Text likeN;

    [Header("Тексты цены")]
    public Text[] likePriceName;

    [Header("Тексты скидок")]
    public Text likeAdsN;
    public Text[] likeCostAds;

    [Header("Тексты аренды")]
    public Text[] likeRentName;
    public Text[] likeRentCostName;
    /// <summary>
    /// rentRest1 and rentRest2 receive identical text in each language.
    /// </summary>
    public Text rentRest1;
    public Text rentRest2;

    [Header("Названия товаров")]
    public Text[] likeItem;

    [Header("Тексты бонусов")]
    public Text[] likeBonus;
    
    [Header("Кнопки")]
    public Text likeAdsB;
    public Text[] likePriceB;
    public Text[] likeCostB;
    public Text[] likeRentB;
    public Text[] likeRentCostB;
    public Text likeExitB;

    void Start()
    {
        ChangeLikeItemLang();
    }

    public void ChangeLikeItemLang()
    {
        // A stored value other than "Rus" or "Eng" matches neither branch, and nothing is
        // relabelled.
        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
        {
            likeN.text = "Витрина №5";
            likeAdsN.text = "Купон на скидку или аренду от спонсора (будет показана реклама)";
            likeItem[0].text = "1. Ковбойский патронташ с кобурой";
            likeItem[1].text = "2. Ковбойское лассо";
            likeItem[2].text = "3. Ковбойское седло \"Вестерн\"";
            likeItem[3].text = "4. Револьвер \"Colt Single Action Army\"";
            likeItem[4].text = "5. Ковбойская лошадь (кватерхорс)";
            likeBonus[0].text = "Увеличивает лайки (min +5, max +10)";
            likeBonus[1].text = "Позволяет получать лайки за трюки с лассо";
            likeBonus[2].text = "Увеличивает лайки (min +5, max +15)";
            likeBonus[3].text = "Позволяет получать лайки за стрельбу";
            likeBonus[4].text = "Позволяет получать лайки за верховую езду";
            rentRest1.text = "До конца аренды осталось:";
            rentRest2.text = "До конца аренды осталось:";
            likeAdsB.text = "Получить";
            likeExitB.text = "Закрыть";
            // Purchase and rental rows are counted separately, so the two groups of arrays may
            // differ in length. An empty array skips its loop.
            for (int j = 0; j < likePriceName.Length; j++)
            {
                likePriceName[j].text = "Текущая цена:";
                likeCostAds[j].text = "Купон на скидку:";
                likePriceB[j].text = "Купить";
                likeCostB[j].text = "Применить";
            }
            for (int j = 0; j < likeRentName.Length; j++)
            {
                likeRentName[j].text = "Цена аренды:";
                likeRentCostName[j].text = "Купон на аренду:";
                likeRentB[j].text = "Арендовать";
                likeRentCostB[j].text = "Применить";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
        {
            likeN.text = "Window №5";
            likeAdsN.text = "Coupon for a discount or rent from the sponsor (Ads'll be shown)";
            likeItem[0].text = "1. Cowboy cartridge belt with a holster";
            likeItem[1].text = "2. Cowboy lasso";
            likeItem[2].text = "3. Cowboy saddle \"Western\"";
            likeItem[3].text = "4. Revolver \"Colt Single Action Army\"";
            likeItem[4].text = "5. Cowboy horse (Quater Horse)";
            likeBonus[0].text = "Increases likes (min +5, max +10)";
            likeBonus[1].text = "Allows to get likes for lasso tricks";
            likeBonus[2].text = "Increases likes (min +5, max +15)";
            likeBonus[3].text = "Allows to get likes for shooting";
            likeBonus[4].text = "Allows to get likes for horse riding";
            rentRest1.text = "Until the end of the lease left:";
            rentRest2.text = "Until the end of the lease left:";
            likeAdsB.text = "Get";
            likeExitB.text = "Close";
            for (int j = 0; j < likePriceName.Length; j++)
            {
                likePriceName[j].text = "Current price:";
                likeCostAds[j].text = "Discount coupon:";
                likePriceB[j].text = "Buy";
                // Both coupon buttons read "Use" in English, matching "Применить" in Russian.
                likeCostB[j].text = "Use";
            }
            for (int j = 0; j < likeRentName.Length; j++)
            {
                likeRentName[j].text = "Rent price:";
                likeRentCostName[j].text = "Rental coupon:";
                likeRentB[j].text = "Rent";
                likeRentCostB[j].text = "Use";
            }
        }
    }
}
