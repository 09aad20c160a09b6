using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Drives the dig, wash, sell and study loop from PlayerPrefs, which is the real store: most
/// methods reload their values from PlayerPrefs before use, so the fields are working copies that
/// another script may overwrite between calls.
/// </summary>
public class Click : MonoBehaviour
{
    // Главный источник случайных генераторов
    private Rand m_rand;
    // Системное время
    private Clock m_clock;
    // Язык
    private Lang m_lang;
    // Аудио
    private Sounds m_sounds;

    // Скорость лопаты
    private float m_scoop = 0.001f;
    // Объём бака
    private float m_tank = 10f;

    // Тексты
    // Текст Земли
    public Text earthCountText;
    // Текст Золота
    public Text goldText;
    // Текст Денег
    public Text moneyText;
    // Текст Образования
    public Text expText;
    // Текст Репутации
    public Text ratingText;
    // Текст лайков
    public Text likesText;
    // Текст процента загруженности бака
    public Text tankText;
    // Текст процента загруженности ведра
    public Text pailText;
    // Текст процента очистки шлиха
    public Text panText;
    // Текст процента очистки шлиха при уменьшении его
    private Text tableText;
    // Текст ползунка золота при продаже его
    public Text sliderGold;
    // Текст ползунка денег при продаже его
    public Text sliderMoney;
    // Текст цены за грамм
    public Text goldCostText;
    // Текст Отдыха
    public Text relaxText;
    // Текст коэффициента количества отдыхов
    public Text eSizeText;
    // Текст активного энергетика
    public Text e1Text;
    // Текст неактивного энергетика
    public Text e2Text;
    // Текст уровна аффирмаций
    public Text affirmationLevel;
    // Текст просента вероятности маленьких самородков у аффирмаций
    public Text affirmationNuggetMax;
    // Текст коэффициента Размера аффирмации
    public Text affirmationSize;
    // Текст предметов аффирмаций
    public Text[] affirmationPanelText;
    // Текст актива аффирмаций
    public Text aClickerText;
    // Текст коэффициентов уровней аффирмаций
    public Text[] affirmationStoryText;

    // Игровые обьекты
    // Бак
    private float m_tankPerc = 0f;
    // Ведро
    private float m_pail = 10f;
    // Процент загруженности ведра
    private float m_pailPerc = 0f;
    // Шлих
    private float m_pan = 1f;
    // Размывка
    private float m_panPerc = 0f;
    // Таблица
    private float m_table = 10f;
    // Таблица для уменьшения шлиха
    private float m_tablePerc = 0f;

    public GameObject tank;
    public GameObject pan;
    private GameObject table;
    private GameObject pail;
    public GameObject wash;
    public GameObject sale;
    public GameObject exp;
    public GameObject clicker;
    public GameObject affirmationPanel;
    public GameObject affirmationLevelPanel;
    public GameObject aClicker;
    public GameObject tirednessPanel;
    public GameObject sleepButton;
    public GameObject energyButton;
    public GameObject zombiePanel;

    public Slider slider;

    // Земля
    public float earthCount;
    // Золото в граммах
    private float m_gold;
    // Деньги
    private float m_money;
    // Опыт
    private float m_exp;
    // Цена за грамм
    private int goldCost;
    // Повторения настоящего времени для работы таймера экранов очисток
    private float m_screentimer = 2f;
    // Екранная очистка
    private float screenIndex = 1f;
    // Скорость копателя
    private float m_diggerDigTime = 1f;
    // Объём копки копателем
    private float m_diggerScoop = 10f;
    // Суммирующая переменная увеличения процесса
    private float m_expIndex = 0.01f;
    // Суммирующая переменная увеличения таблицы
    private float m_tableIndex = 0.01f;
    // Добавление бонуса от вопроса
    private int m_expPlus;
    // Усталость
    private float m_tire;
    // Минимальный бонус золота
    private int m_minGold;
    // Максимальный бонус золота
    private int m_maxGold;
    // Скорость бака
    private float m_digSpeed;
    // Скорость шлиза
    private float m_panSpeed;

    /// <summary>
    /// Runs before Start, so the defaults below exist before anything reads them. A key is written
    /// only when missing, so saved progress is never reset here.
    /// </summary>
    private void Awake()
    {
        if (!PlayerPrefs.HasKey("Earth"))
        {
            // The first-run earth amount is whatever earthCount holds when Awake runs, so the
            // value set on the component becomes the starting earth.
            PlayerPrefs.SetFloat("Earth", earthCount);
        }

        if (!PlayerPrefs.HasKey("Money"))
        {
            PlayerPrefs.SetFloat("Money", 0f);
        }

        if (!PlayerPrefs.HasKey("Gold"))
        {
            PlayerPrefs.SetFloat("Gold", 0f);
        }

        if (!PlayerPrefs.HasKey("Exp"))
        {
            PlayerPrefs.SetFloat("Exp", 0f);
        }

        if (!PlayerPrefs.HasKey("Rating"))
        {
            PlayerPrefs.SetFloat("Rating", 0f);
        }

        if (!PlayerPrefs.HasKey("Likes"))
        {
            PlayerPrefs.SetInt("Likes", 0);
        }

        if (!PlayerPrefs.HasKey("AdsBonusDiscount"))
        {
            PlayerPrefs.SetFloat("AdsBonusDiscount", 0f);
        }

        if (!PlayerPrefs.HasKey("TankPerc"))
        {
            PlayerPrefs.SetFloat("TankPerc", 0f);
        }

        if (!PlayerPrefs.HasKey("PailPerc"))
        {
            PlayerPrefs.SetFloat("PailPerc", 0f);
        }

        if (!PlayerPrefs.HasKey("Tiredness"))
        {
            PlayerPrefs.SetFloat("Tiredness", 0f);
        }

        if (!PlayerPrefs.HasKey("DigProcess"))
        {
            PlayerPrefs.SetString("DigProcess", "Off");
        }

        if (!PlayerPrefs.HasKey("PanProcess"))
        {
            PlayerPrefs.SetString("PanProcess", "Off");
        }

        if (!PlayerPrefs.HasKey("GoldCost"))
        {
            // The default price is 40 per gram. Selling multiplies the slider grams by this
            // integer.
            PlayerPrefs.SetInt("GoldCost", 40);
        }

        if (!PlayerPrefs.HasKey("AffirmationLevel"))
        {
            PlayerPrefs.SetInt("AffirmationLevel", 1);
        }

        if (!PlayerPrefs.HasKey("AffirmationSize"))
        {
            PlayerPrefs.SetFloat("AffirmationSize", 0f);
        }

        if (!PlayerPrefs.HasKey("AffirmationAddSize"))
        {
            PlayerPrefs.SetFloat("AffirmationAddSize", 1f);
        }

        // Переменные из памяти
        m_money = PlayerPrefs.GetFloat("Money");
        // Only these five values are cached at startup. Pail, tiredness and affirmation values are
        // read from PlayerPrefs where they are used.
        m_gold = PlayerPrefs.GetFloat("Gold");
        m_exp = PlayerPrefs.GetFloat("Exp");
        earthCount = PlayerPrefs.GetFloat("Earth");
        m_tankPerc = PlayerPrefs.GetFloat("TankPerc");
    }
 
    /// <summary>
    /// This needs the Clock, Rand, Lang and Sounds objects on the scene. If one is missing, the
    /// later m_clock, m_rand, m_lang or m_sounds calls throw.
    /// </summary>
    void Start()
    {
        // Определение объекта Clock, который находится на сцене
        m_clock = (Clock)FindObjectOfType(typeof(Clock));

        // Текст золота, денег и земли
        goldText.text = m_gold.ToString("000.0000");
        moneyText.text = m_money.ToString("00000.00");
        expText.text = m_exp.ToString("00000.00");
        earthCountText.text = earthCount.ToString("0000.000");

        // Текст бака и ведра
        tankText.text = m_tankPerc.ToString("0.00");
        // The likes count is an integer but uses the same two-decimal format as money, so it shows
        // with ".00".
        likesText.text = PlayerPrefs.GetInt("Likes").ToString("00000.00");

        // Текст шлиха
        if (pan != null)
        {
            // pan is a public field and may be unassigned in the inspector. In that case the pan
            // text is left alone.
            panText.text = m_panPerc.ToString("0.00");
        }

        // Текст ведра
        if (pail != null)
        {
            // pail and table are private and never assigned in this class, so these two guards
            // always skip.
            pailText.text = m_pailPerc.ToString("0.00");
        }

        // Текст таблицы
        if (table != null)
        {
            tableText.text = m_tablePerc.ToString("0.00");
        }

        // Определение обьекта с главным источником случайных генераторов, который находится на сцене
        m_rand = (Rand)FindObjectOfType(typeof(Rand));
        // Определение объекта Lang, который находится на сцене
        m_lang = (Lang)FindObjectOfType(typeof(Lang));
        // Определение объекта Sounds, который находится на сцене
        m_sounds = (Sounds)FindObjectOfType(typeof(Sounds));
        
        // Загрузка цены за золото из памяти
        goldCost = PlayerPrefs.GetInt("GoldCost");
        // Текст цены за грамм
        goldCostText.text = goldCost.ToString("0");

        // Активный текст Clicker'a когда процесс остановлен
        ClickerTextWnenProcessStop();
    }

    // Открытие игровой главной сцены
    public void ReturnToMenu()
    {
        SceneManager.LoadScene("Main");
    }

    // Открытие игрового сезона
    public void NextSeason(int index)
    {
        // The scene name is built as "Season" plus the index, so index 2 loads "Season2". The
        // scene must be in the build list.
        SceneManager.LoadScene("Season" + index);
    }

    // Страничка Google Play
    public void GooglePLay()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.EllaVik.GoldRush.Clicker.Miner");
    }

    /// <summary>
    /// The digger runs every frame while the "Digger" flag is "On" and the tank is under 100%.
    /// DiggerDig paces itself with its own timer.
    /// </summary>
    void Update()
    {
        // Если копатель включен, то он должен копать
        if (PlayerPrefs.GetString("Digger") == "On" & m_tankPerc < 100)
        {
            DiggerDig();
        }
    }

    // Функция при нажатии на Clicker
    public void OnClick()
    {
        // Если количество земли больше 0, то попускается добыча
        if (earthCount > 0)
        {
            // Производит звук на позиции камеры
            AudioSource.PlayClipAtPoint(m_sounds.clickerSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));
            // Запуск функции добычи
            if (tank.GetComponent<Toggle>().isOn == true)
            {
                // The toggles are checked independently, so two active toggles would run both
                // actions on the same click. Nothing stops a new click from starting another
                // coroutine while one is running, except the button being set non-interactable.
                Digging();
            }

            // Запуск функции промывки
            if (wash.GetComponent<Toggle>().isOn == true)
            {
                PanWashing();
            }

            // Запуск функции продажи
            if (sale.GetComponent<Toggle>().isOn == true)
            {
                Selling();
            }

            // Запуск функции увиличения экспы
            if (exp.GetComponent<Toggle>().isOn == true)
            {
                EducationExp();
            }
        }
    }

    // Функция добычи
    public void Digging()
    {
        // Загрузка из памяти объём лопаты
        m_scoop = PlayerPrefs.GetFloat("ScoopUpgrade");
        // Загрузка из памяти объём бака
        m_tank = PlayerPrefs.GetFloat("TankUpgrade");
        // Загрузка из памяти количество Земли
        earthCount = PlayerPrefs.GetFloat("Earth");

        // Если процент загруженности бака меньше 100 и земли хватает, то она вычитается
        if (m_tankPerc < 100 & earthCount >= m_scoop)
        {
            // Вычитание земли
            earthCount = earthCount - m_scoop;
            // Сохранение в памяти количество земли
            PlayerPrefs.SetFloat("Earth", earthCount);
            // Текст количество земли
            earthCountText.text = earthCount.ToString("0000.000");

            // Определение прогрессирования процентов, чтоб не ошибиться в вычислениях
            // Объём лопата в килограммах
            float scoopKilograms = m_scoop * 1000f;
            // This is the tank percent one scoop adds. Scoop is in tonnes and tank is in
            // kilograms, so 0.001 t × 1000 = 1 kg, and 1 × 100 / 10 kg gives 10%.
            float scoopPercent = scoopKilograms * 100f / m_tank;

            // Earth is subtracted and saved right away, but the tank percent only rises over the
            // coroutine's steps.
            StartCoroutine(Dig(scoopPercent));
        }
        // Если процент загруженности бака = 100, то включается промывка
        else if (m_tankPerc >= 100 && PlayerPrefs.GetInt("DigAutoPan") == 1 && earthCount >= m_scoop)
        {
            // When the tank is full and auto-pan is on, a click only switches to the wash toggle.
            // No washing happens on this click.
            wash.GetComponent<Toggle>().isOn = true;
        }
    }

    // Функция промывки
    public void PanWashing()
    {
        // Загрузка данных
        m_pan = PlayerPrefs.GetFloat("PanVolUpgrade");
        // m_tank is reloaded because Screen and DiggerDig also divide by it and may have run with
        // an older value.
        m_tank = PlayerPrefs.GetFloat("TankUpgrade");

        // An empty tank skips washing. If PanAutoDig is on, it switches to digging instead.
        if (m_tankPerc != 0f)
        {
            // This is the tank percent one pan holds. For example, a pan of 1 with a tank of 10
            // gives 10% per wash.
            float washPercent = m_pan * 100f / m_tank;
            if (m_tankPerc >= washPercent)
            {
                // То от бака отнимается процент шлиза
                m_tankPerc = m_tankPerc - washPercent;

                // Floating-point subtraction can dip just below zero, so the value is clamped.
                if (m_tankPerc < 0f)
                {
                    m_tankPerc = 0f;
                }

                tankText.text = m_tankPerc.ToString("0.00");

                // A full pan starts at 100%. The Pan loop's PanGift steps (1 or 2) then pass through
                // every gold checkpoint.
                m_panPerc = 100f;

                StartCoroutine(Pan(m_pan));
            }
            else if (m_tankPerc < washPercent)
            {
                // This is the part of a full pan that is left. For example, 4% left against a 10%
                // pan gives 40.
                float leftoverPercent = m_tankPerc * 100f / washPercent;

                // The leftover is rounded down to a whole tenth. m_panPerc must be a multiple of
                // 10 so that repeated PanGift steps land exactly on 0. Any other value would never
                // equal 0, and the Pan loop would never stop.
                if (leftoverPercent < 10)
                {
                    m_panPerc = 0f;
                }
                else if (leftoverPercent < 20)
                {
                    m_panPerc = 10f;
                }
                else if (leftoverPercent < 30)
                {
                    m_panPerc = 20f;
                }
                else if (leftoverPercent < 40)
                {
                    m_panPerc = 30f;
                }
                else if (leftoverPercent < 50)
                {
                    m_panPerc = 40f;
                }
                else if (leftoverPercent < 60)
                {
                    m_panPerc = 50f;
                }
                else if (leftoverPercent < 70)
                {
                    m_panPerc = 60f;
                }
                else if (leftoverPercent < 80)
                {
                    m_panPerc = 70f;
                }
                else if (leftoverPercent < 90)
                {
                    m_panPerc = 80f;
                }
                else if (leftoverPercent < 100)
                {
                    m_panPerc = 90f;
                }

                // The remaining tank is all moved into the partial pan, so the tank is emptied.
                m_tankPerc = 0f;
                tankText.text = m_tankPerc.ToString("0.00");

                // A leftover under 10% gives m_panPerc 0. The Pan loop then does not run, but the
                // tank is still emptied and the end-of-wash tiredness and study rewards are still
                // given.
                StartCoroutine(Pan(m_pan));
            }

            // Сохранение в памяти процента бака
            PlayerPrefs.SetFloat("TankPerc", m_tankPerc);
        }
        else if (m_tankPerc <= 0f && PlayerPrefs.GetInt("PanAutoDig") == 1)
        {
            // Auto-dig runs only when the tank is empty and PanAutoDig is 1. It switches the
            // toggle and digs on the same click.
            tank.GetComponent<Toggle>().isOn = true;

            Digging();
        }
    }

    // Функция продажи золота
    public void Selling()
    {
        // Загрузка данных золота и денег
        m_gold = PlayerPrefs.GetFloat("Gold");
        // Money and gold are reloaded because ads, shops or the Pan coroutine may have changed
        // them since the last read.
        m_money = PlayerPrefs.GetFloat("Money");

        // Если Золото существует то добавляется к деньгам
        if (m_gold > 0f)
        {
            // Сколько грамм золота на ползунке
            float gld = slider.value;
            // Сколько денег будет
            float money = (float)Math.Round(gld * goldCost, 2);
            // Money is rounded to cents. Gold is subtracted unrounded, so at 40 per gram, 0.12345
            // g gives 4.94.
            m_money = m_money + money;
            // Сохранение денег в памяти
            PlayerPrefs.SetFloat("Money", m_money);
            // Вычитание золота
            m_gold = m_gold - gld;
            // Сохранение золота в памяти
            PlayerPrefs.SetFloat("Gold", m_gold);
            // Текст денег
            moneyText.text = m_money.ToString("00000.00");
            // Текст золота
            goldText.text = m_gold.ToString("000.0000");

            // Обновление ползунка золота
            slider.maxValue = m_gold;
            // The slider is reset to 0 after each sale, so the next click sells nothing until the
            // player moves it again.
            slider.value = 0f;
            // Текст ползунка после продажи золота
            sliderGold.text = (slider.maxValue - slider.value).ToString("000.0000");
            // Текст ползунка денег
            sliderMoney.text = (slider.value * goldCost).ToString("00000.00");
        }
    }

    // В открытии сцены продажа обновление цены за грамм
    public void GoldCost()
    {
        // The price is reread when the sale screen opens, because other scripts may have changed
        // "GoldCost".
        goldCost = PlayerPrefs.GetInt("GoldCost");
        goldCostText.text = goldCost.ToString("0");
    }

    // Обновление ползунка
    public void Slider()
    {
        // Загрузка данных Золота
        slider.maxValue = PlayerPrefs.GetFloat("Gold");

        // Текст ползунка золота при его обновлении
        sliderGold.text = (slider.maxValue - slider.value).ToString("000.0000");
        // Текст ползунка денег при его обновлении
        sliderMoney.text = (slider.value * goldCost).ToString("00000.00");
    }

    // Функция Получение опыта
    public void GainingExp()
    {
        // Gain on finishing a dig or wash: SkillUpgrade × SkillGift. Either key left unset reads
        // as 0 and gives no education.
        m_expIndex = PlayerPrefs.GetFloat("SkillUpgrade");

        // Сохранение Образования в памяти
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") + m_expIndex * PlayerPrefs.GetFloat("SkillGift"));
        // Текст Образования
        expText.text = PlayerPrefs.GetFloat("Exp").ToString("00000.00");
        // Each finished process adds tiredness twice: +1 from TirednessCount, then +0.02 from this
        // call, both times EnduranceGift.
        TirednessEducationCount();
    }

    // Функция Получение опыта от обучения
    public void EducationExp()
    {
        // A study click adds only SkillUpgrade, without the SkillGift multiplier.
        m_expIndex = PlayerPrefs.GetFloat("SkillUpgrade");

        // Сохранение Образования в памяти
        PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") + m_expIndex);
        // Текст Образования
        expText.text = PlayerPrefs.GetFloat("Exp").ToString("00000.00");
        // A study click adds 0.02 × EnduranceGift tiredness, so it takes 50 study clicks to match
        // one finished process.
        TirednessEducationCount();
    }

    // Функция увеличения усталости
    // Если усталость достигает до значения
    // Тогда появляется предложение отдохнуть
    private void TirednessCount()
    {
        // Загрузка значения усталости из памяти
        m_tire = PlayerPrefs.GetFloat("EnduranceUpgrade");
        
        // Сохранение значения усталости в памяти
        PlayerPrefs.SetFloat("Tiredness", PlayerPrefs.GetFloat("Tiredness") + 1f * PlayerPrefs.GetFloat("EnduranceGift"));

        // При Быть на срочной работе
        if (PlayerPrefs.GetFloat("Tiredness") >= m_tire && PlayerPrefs.GetInt("TirednessPanel") == 0)
        {
            // Активация предложения отдохнуть
            PlayerPrefs.SetInt("TirednessPanel", 1);
            // Деактивация панели работы
            sleepButton.SetActive(false);
            // The sleep, energy and zombie choices are hidden first and shown one second later by
            // SleepButton, so the rest panel cannot be dismissed by the same tap.
            energyButton.SetActive(false);
            // The TirednessPanel flag is saved, so the rest offer opens only once until something
            // else resets the flag to 0.
            zombiePanel.SetActive(false);

            // Текст коэффициента количества отдыхов
            eSizeText.text = PlayerPrefs.GetInt("EnergeticSize").ToString("0");
            // This picks which energetic label is visible from the same EnergeticSize value shown
            // just above.
            EnergeticNameText();

            // The clock panel and rest time are set up before the panel becomes visible.
            m_clock.TimePanelParentUp();
            m_clock.AddTimeOfRelax();
            tirednessPanel.SetActive(true);

            // The one-second delay runs on this MonoBehaviour, so it stops if the object is
            // disabled before it ends.
            StartCoroutine(SleepButton());
        }
    }

    // Функция увеличения усталости при обучении
    // Если усталость достигает до значения
    // Тогда появляется предложение отдохнуть
    private void TirednessEducationCount()
    {
        // Загрузка значения усталости из памяти
        m_tire = PlayerPrefs.GetFloat("EnduranceUpgrade");

        // Сохранение значения усталости в памяти
        PlayerPrefs.SetFloat("Tiredness", PlayerPrefs.GetFloat("Tiredness") + 0.02f * PlayerPrefs.GetFloat("EnduranceGift"));

        // При Быть на срочной работе
        if (PlayerPrefs.GetFloat("Tiredness") >= m_tire && PlayerPrefs.GetInt("TirednessPanel") == 0)
        {
            // Активация предложения отдохнуть
            PlayerPrefs.SetInt("TirednessPanel", 1);
            // Деактивация панели работы
            sleepButton.SetActive(false);
            // This block is the same as the one in TirednessCount, and only the increment differs.
            // Keep the two in step.
            energyButton.SetActive(false);
            zombiePanel.SetActive(false);

            // Текст коэффициента количества отдыхов
            eSizeText.text = PlayerPrefs.GetInt("EnergeticSize").ToString("0");
            // This picks which energetic label is visible from the same EnergeticSize value shown
            // just above.
            EnergeticNameText();

            // The clock panel and rest time are set up before the panel becomes visible.
            m_clock.TimePanelParentUp();
            m_clock.AddTimeOfRelax();
            tirednessPanel.SetActive(true);

            // The one-second delay runs on this MonoBehaviour, so it stops if the object is
            // disabled before it ends.
            StartCoroutine(SleepButton());
        }
    }

    // Метод выбора активного Текста коэффициента
    private void EnergeticNameText()
    {
        // With any energetic stock, e1 is shown. With zero or less, e2 is shown.
        if (PlayerPrefs.GetInt("EnergeticSize") > 0)
        {
            e1Text.GetComponent<Text>().enabled = true;
            e2Text.GetComponent<Text>().enabled = false;
        }
        else
        {
            e1Text.GetComponent<Text>().enabled = false;
            e2Text.GetComponent<Text>().enabled = true;
        }
    }

    // Таймер появления кнопки сна
    IEnumerator SleepButton()
    {
        // Пауза
        yield return new WaitForSeconds(1f);

        // From 4 energetic drinks upward, the energy button is replaced by the zombie panel.
        sleepButton.SetActive(true);
        if (PlayerPrefs.GetInt("EnergeticDrinkCount") < 4)
        {
            energyButton.SetActive(true);
            zombiePanel.SetActive(false);
        }
        else
        {
            energyButton.SetActive(false);
            zombiePanel.SetActive(true);
        }
    }
    
    /// <summary>
    /// Washes one pan in PanGift% steps. Gold may drop at ten set percents, and a nugget roll happens at
    /// 50%. The pan volume is passed in when the wash starts, so that size is the one used
    /// throughout.
    /// </summary>
    IEnumerator Pan(float panVolume)
    {
        // Исчезновние Clicker'a
        clicker.GetComponent<Button>().interactable = false;

        // Affirmations show only below level 78 and while DoubleNuggetMax is above 6. These are
        // the same bounds at which AffirmationAddLevel stops lowering DoubleNuggetMax.
        if (PlayerPrefs.GetInt("AffirmationLevel") < 78 && PlayerPrefs.GetInt("DoubleNuggetMax") > 6)
        {
            // Деактивация Clicker'a
            clicker.SetActive(false);

            // Изменение цвета текста панелей когда предметы станут видны
            AffirmationChangeTextColor();

            // Текст аффирмации
            affirmationLevel.text = PlayerPrefs.GetInt("AffirmationLevel").ToString("0");
            // Текст размера аффирмации
            affirmationSize.text = PlayerPrefs.GetFloat("AffirmationSize").ToString("0.00");

            // Активация панели аффирмаций
            affirmationPanel.SetActive(true);
            // Активация Аффирмаций Clicker'a
            aClicker.SetActive(true);
        }

        // Текст процесса
        m_lang.ClickerProcessText(2);

        // Сохранение процесса в памяти, который активен
        PlayerPrefs.SetString("PanProcess", "On");

        // Загрузка данных скорости шлиза
        m_panSpeed = PlayerPrefs.GetFloat("PanUpgrade");

        // Загрузка из памяти диапазона золота
        m_minGold = PlayerPrefs.GetInt("MinGold");
        // The bonuses widen the gold roll. Range(int, int) excludes the upper bound, so with both
        // at 0 a roll gives 20 to 59.
        m_maxGold = PlayerPrefs.GetInt("MaxGold");

        // The step is PanGift, 1 or 2 with the gift, so that 100 and the multiples of 10 hit 0
        // exactly, and the exact == checks below depend on exact float values.
        float panIndex = PlayerPrefs.GetFloat("PanGift");

        // A starting value of 0 skips the loop but still runs the end-of-wash steps.
        while (m_panPerc != 0f)
        {
            // Из шлиха отнимается шаг промывки
            m_panPerc = m_panPerc - panIndex;
            // Текст процента Шлиза
            panText.text = m_panPerc.ToString("0.00");

            // Если процент будет 94, 90, 80, 70, 60, 50, 40, 30, 20, 10 тогда будет случайное получение золота
            if (m_panPerc == 94 || m_panPerc == 90 || m_panPerc == 80 || m_panPerc == 70 || m_panPerc == 60 || m_panPerc == 50 || m_panPerc == 40 || m_panPerc == 30 || m_panPerc == 20 || m_panPerc == 10)
            {
                // From 100, the matches are 94 and 90 down to 10, which is ten rolls per full pan.
                // A partial pan starting at 40 matches 30, 20 and 10.
                int gold = UnityEngine.Random.Range(20 + m_minGold, 60 + m_maxGold);

                // Сколько добыто золота
                PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") + (gold / 100000f) * panVolume);
                // AllGold is a running lifetime total, and selling never lowers it.
                PlayerPrefs.SetFloat("AllGold", PlayerPrefs.GetFloat("AllGold") + (gold / 100000f) * panVolume);
                // Текст количество золота
                goldText.text = PlayerPrefs.GetFloat("Gold").ToString("000.0000");
            }

            // Если Шлих в 50% то возможен самородок
            if (m_panPerc == 50)
            {
                // Случайное получение самородка
                m_rand.NuggetRandom();
            }

            // PanUpgrade shortens each step from 0.15 s. A value of 0.15 or more makes the wait
            // zero or negative, and the loop then moves one step per frame.
            yield return new WaitForSeconds(0.15f - m_panSpeed);
        }

        // Появление Clicker'a
        clicker.GetComponent<Button>().interactable = true;

        // Деактивация панели аффирмаций
        affirmationPanel.SetActive(false);
        // The clicker is restored in the reverse order of how it was hidden.
        aClicker.SetActive(false);
        clicker.SetActive(true);

        // Активация Clicker Text
        ClickerTextWnenProcessStop();

        // The rewards and crash roll run only when the coroutine finishes. If the object is
        // disabled midway, they are skipped and the clicker stays non-interactable.
        TirednessCount();

        // Получение очка образования
        GainingExp();

        // Случайный Краш
        m_clock.CrashDay();
    }
    
    // Процесс копки
    IEnumerator Dig(float percent)
    {
        // Исчезновние Clicker'a
        clicker.GetComponent<Button>().interactable = false;

        // These are the same affirmation display conditions as in Pan.
        if (PlayerPrefs.GetInt("AffirmationLevel") < 78 && PlayerPrefs.GetInt("DoubleNuggetMax") > 6)
        {
            // Деактивация Clicker'a
            clicker.SetActive(false);

            // Изменение цвета текста панелей когда предметы станут видны
            AffirmationChangeTextColor();

            // Текст аффирмации
            affirmationLevel.text = PlayerPrefs.GetInt("AffirmationLevel").ToString("0");
            // Текст размера аффирмации
            affirmationSize.text = PlayerPrefs.GetFloat("AffirmationSize").ToString("0.00");

            // Активация панели аффирмаций
            affirmationPanel.SetActive(true);
            // Активация Аффирмаций Clicker'a
            aClicker.SetActive(true);
        }

        // Текст процесса
        m_lang.ClickerProcessText(1);

        // Сохранение процесса в памяти, который активен
        PlayerPrefs.SetString("DigProcess", "On");

        // Загрузка данных скорости бака
        m_digSpeed = PlayerPrefs.GetFloat("DigUpgrade");

        // Номер цикла, повторений процесса
        float digIndex = PlayerPrefs.GetFloat("DigGift");
        // The scoop's percent is added in DigGift equal parts (10, or 5 with the gift), with one
        // wait between parts.
        int c = 0;

        // Any amount over 100% is turned back into earth instead of being lost.
        float rest;
        float allRest = 0f;

        // Процент лопаты добавляется в бак за несколько шагов
        while (c < digIndex)
        {
            // Процент бака от земли. равно проценту бака + процент земли
            m_tankPerc = m_tankPerc + percent / digIndex;

            // Если процент бака больше чем 100 дальше идет вычитание процента бака до 100%
            // И если в баке будут пылинки то их процент будет продолжаться
            if (m_tankPerc > 100f)
            {
                rest = m_tankPerc - 100f;
                // The tank percent is converted back to earth tonnes. For a 10 kg tank, a 5%
                // overflow gives 5 × 10 / 100000 = 0.0005. This scale differs from Digging's
                // kg-to-percent conversion by a factor of 1000.
                allRest = allRest + rest * m_tank / 100000f;

                // Because of the clamp, any later steps this run overflow completely and are all
                // returned as earth.
                m_tankPerc = 100f;
            }

            // Текст процента бака
            tankText.text = m_tankPerc.ToString("0.00");

            c = c + 1;

            // DigUpgrade shortens each step from 0.4 s. At 0.4 or more, each step takes a single
            // frame.
            yield return new WaitForSeconds(0.4f - m_digSpeed);
        }

        // Сохранение суммы пылей в памяти
        earthCount = earthCount + allRest;
        // This adds to the earthCount field, not a fresh read. If the digger changed "Earth"
        // during the run, this write can overwrite that change.
        PlayerPrefs.SetFloat("Earth", earthCount);
        // Текст количество земли
        earthCountText.text = earthCount.ToString("0000.000");
        // Сохранение процента бака в памяти
        PlayerPrefs.SetFloat("TankPerc", m_tankPerc);

        // Появление Clicker'a
        clicker.GetComponent<Button>().interactable = true;

        // Деактивация панели аффирмаций
        affirmationPanel.SetActive(false);
        aClicker.SetActive(false);
        clicker.SetActive(true);
        
        // Активация Clicker Text
        ClickerTextWnenProcessStop();

        TirednessCount();

        // Получение очка образования
        GainingExp();

        // Случайный Краш
        m_clock.CrashDay();
    }


    // Скорость появления экранных очисток
    public void Screen()
    {
        // This is a frame-based countdown: 2 s for the first tick, then 1 s for each tick after.
        if (m_screentimer > 0)
        {
            m_screentimer -= Time.deltaTime;
        }
        else
        {
            // Из бака вычитается процент
            m_tankPerc = m_tankPerc - screenIndex * 100f / m_tank;
            if (m_tankPerc < 0)
            {
                m_tankPerc = 0;
            }

            // Сохранение в память процента бака
            PlayerPrefs.SetFloat("TankPerc", m_tankPerc);
            // Текст процента бака
            tankText.text = m_tankPerc.ToString("0.00");

            // В ведро добавляется процент
            float pailPercent = screenIndex * 100f / m_pail;
            // The pail gains a thousandth of the tank-scale percent. For example, 1 × 100 / 10 /
            // 1000 gives 0.01% per tick.
            m_pailPerc = PlayerPrefs.GetFloat("PailPerc") + pailPercent / 1000f;
            if (m_pailPerc > 100)
            {
                m_pailPerc = 100;
            }

            // Сохранение процента ведра в памяти
            PlayerPrefs.SetFloat("PailPerc", m_pailPerc);
            // Текст процента ведра
            pailText.text = m_pailPerc.ToString("0.00");

            // Таймер 1 секунда
            m_screentimer = 1f;
        }
    }

    // Функция копателя
    public void DiggerDig()
    {
        // Загрузка размера бака и размера копателя
        m_tank = PlayerPrefs.GetFloat("TankUpgrade");
        // These are reloaded each frame, so upgrades bought elsewhere take effect right away.
        m_diggerScoop = PlayerPrefs.GetFloat("DiggerScoopUpgrade");
        // Загрузка Земли
        earthCount = PlayerPrefs.GetFloat("Earth");

        // Если скорость копателя будет больше 0, то она будет вычитаться
        if (m_diggerDigTime > 0)
        {
            // The countdown starts at 1 s and then reloads from DiggerSpeedUpgrade after each dig.
            // A value of 0 or less digs every frame.
            m_diggerDigTime -= Time.deltaTime;
        }
        // Когда скорость копателя достигнет 0 тогда земля будет добавляться
        else if(earthCount >= m_diggerScoop / 100000f)
        {
            // То увеличивается процент бака в пределах 100%
            m_tankPerc = m_tankPerc + m_diggerScoop / m_tank;
            if (m_tankPerc > 100f)
            {
                // Overflow is clamped and discarded here, unlike Dig, which returns overflow as
                // earth.
                m_tankPerc = 100f;
            }

            // Сохранение процента бака
            PlayerPrefs.SetFloat("TankPerc", m_tankPerc);
            // Текст процента бака
            tankText.text = m_tankPerc.ToString("0.00");

            // Уменьшается земля возле бака
            earthCount = earthCount - (m_diggerScoop / 100000f);
            // Сохранение земли
            PlayerPrefs.SetFloat("Earth", earthCount);
            // Текст количество земли
            earthCountText.text = earthCount.ToString("0000.000");

            // Скорость прогрессирования
            m_diggerDigTime = PlayerPrefs.GetFloat("DiggerSpeedUpgrade");
        }
    }

    // Текст Денег обновления
    public void MoneyTextUpdate()
    {
        moneyText.text = PlayerPrefs.GetFloat("Money").ToString("00000.00");
    }
    // Текст Образования обновления
    public void ExpTextUpdate()
    {
        expText.text = PlayerPrefs.GetFloat("Exp").ToString("00000.00");
    }

    // Текст Золота обновления
    public void GoldTextUpdate()
    {
        goldText.text = PlayerPrefs.GetFloat("Gold").ToString("000.0000");
    }

    // Текст Репутации обновления
    public void RatingTextUpdate()
    {
        ratingText.text = PlayerPrefs.GetFloat("Rating").ToString("00000.00");
    }

    // Текст Лайков обновления
    public void LikesTextUpdate()
    {
        likesText.text = PlayerPrefs.GetInt("Likes").ToString("00000.00");
    }

    // Методы изменения кликера
    // Метод увеличения кликера
    public void ClickerLarge()
    {
        // The clicker has two fixed layouts, large and normal. The two methods set only these two
        // properties.
        RectTransform ct = clicker.GetComponent<RectTransform>();
        ct.anchoredPosition = new Vector2(0f, 210f);
        ct.sizeDelta = new Vector2(600f, 330f);
    }

    // Метод уменьшения кликера
    public void ClickerNormal()
    {
        RectTransform ct = clicker.GetComponent<RectTransform>();
        ct.anchoredPosition = new Vector2(0f, 310f);
        ct.sizeDelta = new Vector2(500f, 150f);
    }

    // когда процесс остановлен то появляется надпись в Clicker Text
    public void ClickerTextWnenProcessStop()
    {
        // Процессы неактивны
        PlayerPrefs.SetString("DigProcess", "Off");
        PlayerPrefs.SetString("PanProcess", "Off");

        // Если бак активен, тогда Clicker Text будет - правило добычи 1
        if (tank.GetComponent<Toggle>().isOn == true)
        {
            // Изменение текста Clicker
            m_lang.ClickerText(1);
        }
        // Если шлих активен, тогда Clicker Text будет - правило добычи 2
        else if (wash.GetComponent<Toggle>().isOn == true)
        {
            // Изменение текста Clicker
            m_lang.ClickerText(2);
        }
        // Если продажа активна, тогда Clicker Text будет - правило продажи
        else if (sale.GetComponent<Toggle>().isOn == true)
        {
            // Изменение текста Clicker
            m_lang.ClickerText(3);
        }
        // Если образование активно, тогда Clicker Text будет - О текущих событиях
        else if (exp.GetComponent<Toggle>().isOn == true)
        {
            // Изменение текста Clicker
            m_lang.ClickerText(4);
        }
    }

    // На аффирмациях при нажатии
    public void AffirmationClick()
    {
        // Производит звук на позиции камеры
        AudioSource.PlayClipAtPoint(m_sounds.clickerSound, Camera.main.transform.position, PlayerPrefs.GetFloat("SoundsVolume"));

        // При нажатии на Аффирмацию выдается счет
        PlayerPrefs.SetFloat("AffirmationSize", PlayerPrefs.GetFloat("AffirmationSize") + PlayerPrefs.GetFloat("AffirmationAddSize"));
        // Текст размера аффирмации
        affirmationSize.text = PlayerPrefs.GetFloat("AffirmationSize").ToString("0.00");

        // Reaching 100 raises the level by one and resets the size to 0, so any amount above 100
        // is discarded.
        if (PlayerPrefs.GetFloat("AffirmationSize") >= 100)
        {
            AffirmationAddLevel();
        }
    }

    // На аффирмациях добавление уровня
    public void AffirmationAddLevel()
    {
        // Сбрасывание размера аффирмаций до 0
        PlayerPrefs.SetFloat("AffirmationSize", 0f);
        // Текст размера аффирмации
        affirmationSize.text = PlayerPrefs.GetFloat("AffirmationSize").ToString("0.00");

        // Добавление уровня к аффирмации
        PlayerPrefs.SetInt("AffirmationLevel", PlayerPrefs.GetInt("AffirmationLevel") + 1);
        // Текст уровня
        affirmationLevel.text = PlayerPrefs.GetInt("AffirmationLevel").ToString();

        // Возвращение размеры аффирмации
        PlayerPrefs.SetFloat("AffirmationAddSize", PlayerPrefs.GetFloat("AffirmationSkill"));

        // Phase one runs up to level 42 and lowers NuggetMax toward 11. For example, NuggetMax 21
        // gives 1/20 × 100 = 5%. The chance shown is computed before the decrement.
        if (PlayerPrefs.GetInt("AffirmationLevel") <= 42 && PlayerPrefs.GetInt("NuggetMax") > 10)
        {
            // The int division must happen in float. 1f promotes it here and in the phase-two
            // line.
            float chanceSmall = 1f / (PlayerPrefs.GetInt("NuggetMax") - 1) * 100;
            chanceSmall = (float)Math.Round(chanceSmall, 2);

            // Текст вероятности малого самородка
            affirmationNuggetMax.text = chanceSmall + " %";

            // Вычитание максима вероятности случайного золота
            if (PlayerPrefs.GetInt("NuggetMax") > 11)
            {
                // Because the decrement stops at 11, the lowest value shown in phase one is 1/10,
                // which is 10%.
                PlayerPrefs.SetInt("NuggetMax", PlayerPrefs.GetInt("NuggetMax") - 1);
            }

            // Текст свойства 42 уровня аффирмации
            if (PlayerPrefs.GetInt("AffirmationLevel") == 42)
            {
                affirmationNuggetMax.text = chanceSmall + " % (max)";
            }
        }
        else if (PlayerPrefs.GetInt("AffirmationLevel") > 42 || PlayerPrefs.GetInt("NuggetMax") < 11)
        {
            // Текст уровня свойства аффирмаций 42
            affirmationStoryText[0].GetComponent<Text>().enabled = false;
            // This assumes affirmationStoryText has at least two elements. A shorter array throws.
            affirmationStoryText[1].GetComponent<Text>().enabled = true;

            // Phase two lowers DoubleNuggetMax toward 6, whose chance is 1/5, which is 20%. At
            // DoubleNuggetMax 1, the divisor is 0 and the float result is infinity.
            float chanceLarge = 1f / (PlayerPrefs.GetInt("DoubleNuggetMax") - 1) * 100;
            chanceLarge = (float)Math.Round(chanceLarge, 2);

            // Текст вероятности большого самородка
            affirmationNuggetMax.text = chanceLarge + " %";

            // Вычитание максима вероятности случайного золота
            if (PlayerPrefs.GetInt("DoubleNuggetMax") > 6)
            {
                // Once DoubleNuggetMax reaches 6, Pan and Dig stop showing the affirmation panel,
                // because they require it to be above 6.
                PlayerPrefs.SetInt("DoubleNuggetMax", PlayerPrefs.GetInt("DoubleNuggetMax") - 1);
            }

            // Текст свойства 78 уровня аффирмации
            if (PlayerPrefs.GetInt("AffirmationLevel") == 78)
            {
                // The "(max)" marks appear only at exactly level 42 and level 78.
                affirmationNuggetMax.text = chanceLarge + " % (max)";
            }
        }

        // Изменение цвета текста панелей аффирмаций чтоб они были видны
        AffirmationChangeTextColor();

        // Активность панели аффирмаций
        affirmationLevelPanel.SetActive(true);
    }

    // Изменение цвета текста панелей аффирмаций чтоб они были видны
    private void AffirmationChangeTextColor()
    {
        // The colour change uses >= 42, while AddLevel's phase two uses > 42. At level 42, both
        // the phase-one text and the new colour apply.
        if (PlayerPrefs.GetInt("AffirmationLevel") >= 42 || PlayerPrefs.GetInt("NuggetMax") < 11)
        {
            for (int i = 0; i < affirmationPanelText.Length; ++i)
            {
                // Once recoloured, the texts never switch back within this class.
                affirmationPanelText[i].GetComponent<Text>().color = new Color32(0, 100, 86, 255);
            }

            aClickerText.GetComponent<Text>().color = new Color32(0, 100, 86, 255);
        }
    }
}
