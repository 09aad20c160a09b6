/*
 * Sets the gift panel's labels to Russian or English according to the "Language" PlayerPrefs
 * string, once from Start and again whenever ChangeGiftItemLang is called. Fixed indices 0 to 5
 * name each gift and its bonus, and one loop labels the price text and button for each entry of
 * giftPrice.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiftLang: MonoBehaviour
{
    [Header("Названиe")]
    public Text giftN;

    [Header("Тексты рекламы")]
    public Text giftAdsN;

    [Header("Названия товаров")]
    public Text[] giftItem;

    [Header("Тексты бонусов")]
    public Text[] giftBonus;

    [Header("Тексты цены и цели")]
    public Text[] giftPrice;

    [Header("Кнопки")]
    public Text[] giftPriceB;
    public Text giftExitB;
    public Text giftAdsB;

    void Start()
    {
        ChangeGiftItemLang();
    }

    public void ChangeGiftItemLang()
    {
        // Only "Rus" and "Eng" are handled, and any other stored value leaves all gift labels
        // unchanged.
        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
        {
            giftN.text = "Подарки";
            giftAdsN.text = "Купон на подарок от спонсора (будет показана реклама)";
            giftItem[0].text = "2. Передвижной тент";
            giftItem[1].text = "3. Ручной насос для воды";
            giftItem[2].text = "4. Велосипед";
            giftItem[3].text = "5. Мобильная баня";
            giftItem[4].text = "6. Обучающий курс";
            giftItem[5].text = "1. Упаковка энергетиков";
            giftBonus[0].text = "Бонус к добыче породы: добыча требует в 2 раза меньше времени";
            giftBonus[1].text = "Бонус к промывке породы: промывка требует в 2 раза меньше времени";
            giftBonus[2].text = "Бонус к труду: усталость накапливается в 2 раза медленнее";
            giftBonus[3].text = "Бонус к отдыху: во сне восстановление сил происходит в 3 раза быстрее";
            giftBonus[4].text = "Бонус к опыту: в 5 раз больше опыта за добычу или промывку породы";
            giftBonus[5].text = "Добавляет 3 баночки энергетика";
            giftExitB.text = "Закрыть";
            giftAdsB.text = "Получить";
            // Every price text and every button receives the same caption. An empty giftPrice
            // array leaves the buttons untouched.
            for (int j = 0; j < giftPrice.Length; j++)
            {
                giftPrice[j].text = "Подарок за купон:";
                giftPriceB[j].text = "Получить";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
        {
            giftN.text = "Gifts";
            giftAdsN.text = "Coupon for a gift from the sponsor (Ads'll be shown)";
            giftItem[0].text = "2. Mobile awning"; //Передвижной автомобильный накрытый брезентом навес
            giftItem[1].text = "3. Hand pump for water"; //Ручной насос для откачки грунтовых вод
            giftItem[2].text = "4. Bicycle";
            giftItem[3].text = "5. Mobile bathhouse"; //Мобильная душевая кабина
            giftItem[4].text = "6. Training course"; //Обучающий курс
            giftItem[5].text = "1. Energy drink, 3 Pack"; //Не плюрал, 3 Пакета
            giftBonus[0].text = "A bonus to the digging: it takes 2 times less time";
            giftBonus[1].text = "Bonus to panning: it takes 2 times less time";
            giftBonus[2].text = "Bonus to work: the fatigue accumulates 2 times slower";
            giftBonus[3].text = "Bonus to rest: in a dream, the recovery of strengths occurs 3 times faster";
            giftBonus[4].text = "Bonus to experience: 5 times more experience per digging or panning";
            giftBonus[5].text = "Adds 3 cans of energy drink";
            giftExitB.text = "Close";
            giftAdsB.text = "Get";
            for (int j = 0; j < giftPrice.Length; j++)
            {
                giftPrice[j].text = "Gift for the coupon:";
                giftPriceB[j].text = "Get";
            }
        }
    }
}
