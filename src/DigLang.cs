/*
 * Puts Russian or English text into the first shop window: its title, the sponsor coupon row, the
 * 13 item names with bonus descriptions, and the buy, apply and close buttons. The language comes
 * from the "Language" value in PlayerPrefs. It runs once from Start, and ChangeDigItemLang can be
 * called again after a language switch.
 */
using UnityEngine;
using UnityEngine.UI;

public class DigLang : MonoBehaviour {
    [Header("Названиe")]
    public Text digN;
    [Header("Тексты рекламы")]
    public Text digAdsN;
    public Text[] digPriceAds;
    public Text[] digCostAds;
    [Header("Названия товаров")]
    public Text[] digItem;
    [Header("Тексты бонусов")]
    public Text[] digBonus;
    [Header("Кнопки")]
    public Text digAdsB;
    public Text[] digPriceB;
    public Text[] digCostB;
    public Text digExitB;

    void Start() {
        ChangeDigItemLang();
    }

    /// <summary>
    /// Only "Rus" and "Eng" match exactly. Any other value, or an unset key, leaves every label
    /// unchanged. Items 0 to 12 are hard-coded, so digItem and digBonus each need at least 13
    /// elements or the call throws partway through.
    /// </summary>
    public void ChangeDigItemLang() {
        if (PlayerPrefs.GetString("Language") == "Rus") {
            digN.text = "Витрина №1";
            // The coupon wording tells the player that ads will be shown. This class shows none
            // itself.
            digAdsN.text = "Купон на скидку от спонсора (будет показана реклама)";

            digItem[0].text = "1. Перчатки рабочие";
            digItem[1].text = "2. Точильный камень";
            digItem[2].text = "3. Лопата совковая усиленная";
            digItem[3].text = "4. Второе ведро";
            digItem[4].text = "5. Кирка";
            digItem[5].text = "6. Радиоприёмник";
            digItem[6].text = "7. Ручной бур для проб";
            digItem[7].text = "8. Эргономичная лопата";
            digItem[8].text = "9. Тележка";
            digItem[9].text = "10. Бак на тележку";
            digItem[10].text = "11. Набор проф. инструмента";
            digItem[11].text = "12. Металлоискатель";
            digItem[12].text = "13. Большая тележка с кузовом";

            // The percentages and litres are display text only. Nothing here applies them to the
            // game.
            digBonus[0].text = "Скорость добычи породы: +4%";
            digBonus[1].text = "Скорость добычи породы: +6%";
            digBonus[2].text = "Загрузка породы: 2.5 л/действие";
            digBonus[3].text = "Ёмкость под загрузку породы: 20л";
            digBonus[4].text = "Скорость добычи породы: +8%";
            digBonus[5].text = "Скорость добычи породы: +10%";
            digBonus[6].text = "Максимум золота за промывку: +10%";
            digBonus[7].text = "Скорость добычи породы: +10%";
            digBonus[8].text = "Скорость добычи породы: +12%";
            digBonus[9].text = "Ёмкость под загрузку породы: 50л";
            digBonus[10].text = "Загрузка породы: 5л/действие";
            digBonus[11].text = "Максимум золота за промывку: +20%";
            digBonus[12].text = "Ёмкость под загрузку породы: 200л";
            
            digAdsB.text = "Получить";
            digExitB.text = "Закрыть";
            // One loop relabels four arrays, bounded by digPriceAds.Length. digCostAds, digPriceB
            // and digCostB must each be at least as long, or the extra index throws. Longer arrays
            // keep their extra labels unchanged.
            for (int i = 0;i < digPriceAds.Length;i++) {
                digPriceAds[i].text = "Текущая цена:";
                digCostAds[i].text = "Купон на скидку:";
                digPriceB[i].text = "Купить";
                digCostB[i].text = "Применить";
            }            
        } else if (PlayerPrefs.GetString("Language") == "Eng") {
            // Keeps the "№" sign in the English title as well.
            digN.text = "Window №1";
            digAdsN.text = "Discount coupon from the sponsor (Ads'll be shown)";

            digItem[0].text = "1. Gloves";
            digItem[1].text = "2. Whetstone";
            digItem[2].text = "3. Reinforced shovel";
            digItem[3].text = "4. The second bucket";
            digItem[4].text = "5. Pick";
            digItem[5].text = "6. Radio";
            digItem[6].text = "7. Hand drill for samples";
            digItem[7].text = "8. Ergonomic shovel";
            digItem[8].text = "9. Wheelbarrow";
            digItem[9].text = "10. Tank for the wheelbarrow";
            digItem[10].text = "11. A set of prof. instrument";
            digItem[11].text = "12. Metal detector";
            digItem[12].text = "13. Large wheelbarrow";

            digBonus[0].text = "Digging speed: +4%";
            digBonus[1].text = "Digging speed: +6%";
            digBonus[2].text = "Material loading: 2.5 L/action";
            digBonus[3].text = "Capacity for loading: 20L";
            digBonus[4].text = "Digging speed: +8%";
            digBonus[5].text = "Digging speed: +10%";
            digBonus[6].text = "Maximum gold per panning: +10%";
            digBonus[7].text = "Digging speed: +10%";
            digBonus[8].text = "Digging speed: +12%";
            digBonus[9].text = "Capacity for loading: 50L";
            digBonus[10].text = "Material loading: 5 L/action";
            digBonus[11].text = "Maximum gold per panning: +20%";
            digBonus[12].text = "Capacity for loading: 200L";

            digAdsB.text = "Get";
            digExitB.text = "Close";
            for (int i = 0; i < digPriceAds.Length; i++) {
                digPriceAds[i].text = "Current price:";
                digCostAds[i].text = "Discount coupon:";
                digPriceB[i].text = "Buy";
                digCostB[i].text = "Apply";
            }
        }
    }
}
