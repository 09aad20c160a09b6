/*
 * Fills the upgrade panel's Unity UI labels with Russian or English text, chosen by the "Language"
 * string in PlayerPrefs. Start runs ChangeExpItemLang once when the component starts. The method
 * rereads the preference on each call, so calling it again relabels the panel after the stored
 * language changes. Item names and bonus texts are written by fixed index, while price, goal and
 * button captions are written in loops sized by expPrice. A language value other than "Rus" or
 * "Eng" leaves every label as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpLang: MonoBehaviour
{
    [Header("Названиe")]
    public Text expN;

    [Header("Тексты рекламы")]
    public Text expAdsN;

    [Header("Названия товаров")]
    public Text[] expItem;

    [Header("Тексты бонусов")]
    public Text[] expBonus;

    [Header("Тексты цены и цели")]
    public Text[] expPrice;
    /// <summary>
    /// Filled in the same loop as expPrice and bounded by expPrice's length, so it must hold at
    /// least as many entries as expPrice.
    /// </summary>
    public Text[] expAim;

    [Header("Кнопки")]
    public Text expAdsB;
    /// <summary>
    /// Only the first expPrice.Length - 2 entries get a caption, and any entries beyond that keep
    /// whatever text they had.
    /// </summary>
    public Text[] expPriceB;
    /// <summary>
    /// These two buttons get their own "Включить"/"Activate" caption rather than the one shared by
    /// expPriceB.
    /// </summary>
    public Text expOnB1;
    public Text expOnB2;
    public Text expExitB;

    void Start()
    {
        ChangeExpItemLang();
    }

    public void ChangeExpItemLang()
    {
        // The key is read again in the else-if, so a value that matches neither string falls
        // through both branches and changes nothing.
        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
        {
            expN.text = "Улучшения";
            expAdsN.text = "Тренинг от спонсора (просмотр рекламы): получить от 25 sk";
            expItem[0].text = "1. Скорость добычи";
            expItem[1].text = "2. Скорость промывки";
            expItem[2].text = "3. Качество промывки";
            expItem[3].text = "4. Качество добычи";
            expItem[4].text = "5. Качество труда";
            expItem[5].text = "6. Качество отдыха";
            expItem[6].text = "7. Уровень обучения";
            expItem[7].text = "8. Уровень Джо";
            expItem[8].text = "9. Навык аффирмации";
            expItem[9].text = "10. Автопереключение на промывку";
            expItem[10].text = "11. Автопереключение на добычу";
            expItem[11].text = "12. Уровень харизмы";
            expItem[12].text = "13. Трюки с лассо";
            expItem[13].text = "14. Навык стрельбы";
            expItem[14].text = "15. Навык верховой езды";
            expItem[15].text = "16. Актёрское мастерство";
            expItem[16].text = "17. Условия аренды";
            expItem[17].text = "18. Требования к рейтингу";
            expBonus[0].text = "Скорость добычи породы + 1%";
            expBonus[1].text = "Скорость промывки породы + 1%";
            expBonus[2].text = "Минимум золота за 1 промывку + 2%";
            expBonus[3].text = "Максимум золота за 1 промывку + 2%";
            expBonus[4].text = "Эффективность труда + 2%\n(больше сил на работу или обучение)";
            expBonus[5].text = "Эффективность отдыха + 2%\n(на отдых требуется меньше времени)";
            expBonus[6].text = "sk/действие + 0.02 sk\nОпыт за тренинг от спонсора: + 10 sk";
            expBonus[7].text = "Увеличивает скорость работы Джо";
            expBonus[8].text = "Увеличивает эффективность повторения аффирмации (уровни удачи достигаются быстрее)";
            expBonus[9].text = "Автопереключение с добычи на промывку\n(клик по кнопке \"Добыть\" при 100 % заполнении ведра - переход на промывку)";
            expBonus[10].text = "Автопереключение с промывки на добычу\n(клик по кнопке \"Промыть\" при 0 % заполнении лотка - переход на добычу)";
            expBonus[11].text = "Рост рейтинга + 0.1/час";
            expBonus[12].text = "Увеличивает лайки (min +1, max +1)";
            expBonus[13].text = "Увеличивает лайки (min +1, max +2)";
            expBonus[14].text = "Увеличивает лайки (min +1, max +3)";
            expBonus[15].text = "Время записи видео: -1 час";
            expBonus[16].text = "Время аренды: +1 час";
            expBonus[17].text = "Для получения лайков требуется на 5 баллов рейтинга меньше";
            expAdsB.text = "Получить";
            expOnB1.text = "Включить";
            expOnB2.text = "Включить";
            expExitB.text = "Закрыть";
            // One pass labels each price line and its matching goal line. With 18 price texts,
            // this writes expPrice[0..17] and expAim[0..17].
            for (int j = 0; j < expPrice.Length; j++)
            {
                expPrice[j].text = "Нужно опыта:";
                expAim[j].text = "Не достаточно достигнуто целей...";
            }
            // The bound is two less than the price count. With 18 price texts, expPriceB[0]
            // through expPriceB[15] are labelled. With fewer than two price texts, the bound is
            // zero or negative and the loop body never runs.
            for (int j = 0; j < expPrice.Length - 2; j++)
            {
                expPriceB[j].text = "Достичь";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
        {
            expN.text = "Upgrades";
            expAdsN.text = "Training from the sponsor (Ads'll be shown): get from 25 sk"; //Просмотр рекламы
            expItem[0].text = "1. Digging speed";
            expItem[1].text = "2. Panning speed";
            expItem[2].text = "3. Quality of panning";
            expItem[3].text = "4. Quality of digging";
            expItem[4].text = "5. Quality of work";
            expItem[5].text = "6. Quality of rest";
            expItem[6].text = "7. Level of learn";
            expItem[7].text = "8. Joe's level";
            expItem[8].text = "9. Affirmation skill";
            expItem[9].text = "10. Auto-switching to panning";
            expItem[10].text = "11. Auto-switching to digging";
            expItem[11].text = "12. Level of charisma";
            expItem[12].text = "13. Lasso tricks";
            expItem[13].text = "14. Shooting skill";
            expItem[14].text = "15. Horse riding skill";
            expItem[15].text = "16. Acting skills";
            expItem[16].text = "17. Rent terms";
            expItem[17].text = "18. Rating requirements";
            expBonus[0].text = "Digging speed + 1%";
            expBonus[1].text = "Panning speed + 1%";
            expBonus[2].text = "Minimum gold per panning + 2%";
            expBonus[3].text = "Maximum gold per panning + 2%";
            expBonus[4].text = "Efficiency of work + 2%\n(more strength for work or learn)";
            expBonus[5].text = "Efficiency of rest + 2%\n(it takes less time to rest)";
            expBonus[6].text = "sk/action + 0.02 sk\nExperience for sponsor training: + 10 sk"; //sk за каждое действие по добыче или промывке/опыт за тренинг по рекламе
            expBonus[7].text = "Joe's work speed increase";
            expBonus[8].text = "Increases the efficiency of repetition affirmations (levels of luck are reached more quickly)";
            expBonus[9].text = "Auto-switching from digging to panning\n(click on the \"Dig\" button at 100% filling of the bucket - switch to panning)"; //Добыть/промыть породу
            expBonus[10].text = "Auto-switching from panning to digging\n(click on the \"Pan\" button at 0% filling of the pan - switch to digging)";
            expBonus[11].text = "Rating increase + 0.1/hour";
            expBonus[12].text = "Increases likes (min +1, max +1)"; //Увеличивает plus и max likes без продажи
            expBonus[13].text = "Increases likes (min +1, max +2)";
            expBonus[14].text = "Increases likes (min +1, max +3)";
            expBonus[15].text = "Video recording time: -1 hour"; //Время записи видео -1 час
            expBonus[16].text = "Rental time: +1 hour";
            expBonus[17].text = "Requires 5 rating points less to get likes"; //Требования к рейтингам -5
            expAdsB.text = "Get"; //Кнопка получить за рекламу
            expOnB1.text = "Activate"; //Только надписи включить
            expOnB2.text = "Activate";
            expExitB.text = "Close";
            for (int j = 0; j < expPrice.Length; j++)
            {
                expPrice[j].text = "Need experience:";
                expAim[j].text = "Not enough goals achieved...";
            }
            // Uses the same bound as the Russian branch, so both languages relabel exactly the
            // same buttons.
            for (int j = 0; j < expPrice.Length - 2; j++)
            {
                expPriceB[j].text = "Reach";
            }
        }
    }
}
