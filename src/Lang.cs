/*
 * Sets the main screen's language-dependent text. ChangeLang writes Russian or English captions
 * for the stats, buttons and shop panel, chosen by the "Language" PlayerPrefs string, and Start
 * applies it once. The central action button is handled separately: ClickerText shows the idle
 * caption and icon for dig, pan, sell or learn, but only while the "DigProcess" and "PanProcess"
 * preferences both read "Off". ClickerProcessText shows the in-progress caption and hides the icon
 * with no such check. Because ClickerText refuses to act during a process, the in-progress caption
 * stays until both processes read "Off".
 */
using UnityEngine;
using UnityEngine.UI;

public class Lang : MonoBehaviour
{
    [Header("Динамичное")]
    public Text clickerText;
    public Text aClicker;
    /// <summary>
    /// ClickerText indexes this as number - 1 (dig 0, pan 1, sell 2, learn 3), so it needs at least
    /// four sprites.
    /// </summary>
    public Sprite[] clickerSprites;
    public Image clickerImage; //Картинка на кнопку
    public Text affirmationLevel;

    [Header("Основное")]
    public Text groundName;
    public Text day;
    public Text time;
    public Text restday;
    public Text placer;
    public Text skill;
    public Text gold;
    public Text money;
    public Text rating;
    public Text like;
    public Text bucketM;
    public Text panM;
    public Text rate;

    [Header("Кнопки")]
    public Text digB; //"Добыча породы"
    public Text panB; //"Промывка породы"
    public Text saleB; //"Продажа золота"
    public Text studyB; //"Учёба"
    public Text digSizeB; //"Литр/действие" для добычи
    public Text panSizeB; //"Литр/действие" для промывки
    public Text shopB; //"Магазин"
    public Text upgradeB; //"Улучшения"
    public Text staffB; //"Персонал"
    public Text indicatorB; //"Индикаторы"
    public Text aimB; //"Цели"
    public Text menuB; //"Меню"

    [Header("Магазин")]
    public Text shopN; //Магазин
    public Text shopDigB; //Добыча породы
    public Text shopPanB; //Промывка породы
    public Text shopRelaxB; //Труд и отдых
    public Text shopRatingB; //Рейтинг
    public Text shopLikesB; //Лайки
    public Text shopGiftB; //Подарки
    public Text shopExitB; //Закрыть

    void Start()
    {
        ChangeLang();
    }

    /// <summary>
    /// Example: with "Eng" stored and both processes "Off", number 3 sets the caption to "Sell",
    /// enables the image and shows clickerSprites[2]. Numbers outside 1–4 change nothing.
    /// </summary>
    public void ClickerText(int number) //Текст и картинка на кнопку добычи, промывки, продажи золота и учёбы
    {
        // If either preference holds anything other than "Off", the whole call is ignored and
        // neither caption nor icon changes. This keeps the in-progress caption from
        // ClickerProcessText on screen.
        if (PlayerPrefs.GetString("DigProcess") == "Off" && PlayerPrefs.GetString("PanProcess") == "Off")
        {
            switch (number)
            {
                case 1: //Добыть
                    {
                        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
                        {
                            clickerText.text = "Добыть";
                        }
                        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
                        {
                            clickerText.text = "Dig";
                        }
                        // The image is enabled and its sprite set even when the language matches
                        // neither branch. With an unknown language, the icon updates while the
                        // caption keeps its previous text.
                        clickerImage.enabled = true;
                        clickerImage.sprite = clickerSprites[0];
                        break;
                    }
                case 2: //Промыть
                    {
                        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
                        {
                            clickerText.text = "Промыть";
                        }
                        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
                        {
                            clickerText.text = "Pan";
                        }
                        clickerImage.enabled = true;
                        clickerImage.sprite = clickerSprites[1];
                        break;
                    }
                case 3: //Продать
                    {
                        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
                        {
                            clickerText.text = "Продать";
                        }
                        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
                        {
                            clickerText.text = "Sell";
                        }
                        clickerImage.enabled = true;
                        clickerImage.sprite = clickerSprites[2];
                        break;
                    }
                case 4: //Учиться
                    {
                        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
                        {
                            clickerText.text = "Учиться";
                        }
                        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
                        {
                            clickerText.text = "Learn";
                        }
                        clickerImage.enabled = true;
                        clickerImage.sprite = clickerSprites[3];
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Unlike ClickerText, it does not check the process preferences, so it overwrites the caption
    /// whenever it is called. Number 1 shows the digging caption and 2 the panning caption, both
    /// hiding the icon; any other number does nothing.
    /// </summary>
    public void ClickerProcessText(int number) //Текст и картинка на кнопку добычи и промывки во время обработки
    {
        switch (number)
        {
            case 1: //Добывается порода
                {
                    if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
                    {
                        clickerText.text = "Добываю породу...";
                    }
                    else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
                    {
                        clickerText.text = "I'm digging...";
                    }
                    // Hiding the icon here is undone by ClickerText, which sets enabled back to
                    // true in each of its cases.
                    clickerImage.enabled = false;
                    break;
                }
            case 2: //Промывается порода
                {
                    if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
                    {
                        clickerText.text = "Промываю породу...";
                    }
                    else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
                    {
                        clickerText.text = "I'm panning...";
                    }
                    clickerImage.enabled = false;
                    break;
                }
        }
    }

    /// <summary>
    /// Labels are written in one straight sequence. A field left unassigned in the Inspector throws
    /// partway through, leaving the earlier labels in the new language and the later ones in the
    /// old.
    /// </summary>
    public void ChangeLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
        {
            groundName.text = "Участок \"Забытый холм\"";
            day.text = "День:";
            time.text = "Время:";
            restday.text = "Осталось дней:";
            placer.text = "Остаток породы:";
            skill.text = "Опыт:";
            gold.text = "Золото:";
            money.text = "Деньги:";
            rating.text = "Рейтинг:";
            like.text = "Лайки:";
            bucketM.text = "Ведро (бак)";
            panM.text = "Лоток (шлюз)";
            digB.text = "Добыть породу";
            panB.text = "Промыть породу";
            saleB.text = "Продать золото";
            studyB.text = "Учиться (опыт)";
            rate.text = "Курс золота на сегодня:";
            // Both size buttons share the same per-action caption in each language.
            digSizeB.text = "л/действие";
            panSizeB.text = "л/действие";
            shopB.text = "Магазин";
            upgradeB.text = "Улучшения";
            staffB.text = "Персонал";
            indicatorB.text = "Прогресс";
            aimB.text = "Цели";
            menuB.text = "Меню";
            // The \n splits the affirmation caption over two lines.
            aClicker.text = "Повторять аффирмацию\n на удачу";
            affirmationLevel.text = "Уровень удачи №";
            shopN.text = "Магазин";
            shopDigB.text = "Добыча и загрузка породы";
            shopPanB.text = "Просеивание и промывка породы";
            shopRelaxB.text = "Труд и отдых";
            shopRatingB.text = "Рейтинг";
            shopLikesB.text = "Лайки";
            shopGiftB.text = "Подарки от спонсора";
            shopExitB.text = "Закрыть";
        }
        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
        {
            groundName.text = "Plot \"The Forgotten Hill\"";
            day.text = "Day:";
            time.text = "Time:";
            restday.text = "Days left:";
            placer.text = "Rest of \"paydirt\":";
            skill.text = "Experience:";
            gold.text = "Gold:";
            money.text = "Money:";
            rating.text = "Rating:";
            like.text = "Likes:";
            bucketM.text = "Bucket (tank)";
            panM.text = "Pan (sluice)";
            digB.text = "Digging";
            panB.text = "Panning";
            saleB.text = "Sell gold";
            studyB.text = "Learn (sk)";
            rate.text = "Gold rate for today:";
            digSizeB.text = "litre/action";
            panSizeB.text = "litre/action";
            shopB.text = "Shop";
            upgradeB.text = "Upgrades";
            staffB.text = "Staff";
            indicatorB.text = "Progress";
            aimB.text = "Goals";
            menuB.text = "Menu";
            aClicker.text = "Repeat the affirmation\n for good luck";
            affirmationLevel.text = "Level of luck №";
            shopN.text = "Shop";
            shopDigB.text = "Digging \"paydirt\""; //Добыча породы
            shopPanB.text = "Panning \"paydirt\"";
            shopRelaxB.text = "Work and rest";
            shopRatingB.text = "Rating";
            shopLikesB.text = "Likes";
            shopGiftB.text = "Sponsor's gift";
            shopExitB.text = "Close";
        }
    }
}
