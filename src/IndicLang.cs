/*
 * Relabels the progress panel in Russian or English, picked from the "Language" PlayerPrefs
 * string, once on Start and on each later call of ChangeIndicItemLang.
 */
using UnityEngine;
using UnityEngine.UI;

public class IndicLang : MonoBehaviour
{
    public Text indicN;
    /// <summary>
    /// Only indices 0, 1, 6–11 and 13–19 are written, so entries 2–5 and 12 are never touched here
    /// and keep their scene text. The highest index used is 19, so the array needs at least 20
    /// entries.
    /// </summary>
    public Text[] indicItem;
    public Text indicExitB;

    void Start()
    {
        ChangeIndicItemLang();
    }

    public void ChangeIndicItemLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
        {
            indicN.text = "Прогресс";
            // The visible numbering 1–15 runs without gaps even though the indices skip. For
            // example, label 3 goes to indicItem[6] and label 9 to indicItem[13].
            indicItem[0].text = "1. Скорость добычи породы:";
            indicItem[1].text = "2. Скорость промывки породы:";
            indicItem[6].text = "3. Мин. золота за промывку:";
            indicItem[7].text = "4. Макс. золота за промывку:";
            indicItem[8].text = "5. Эффективность труда:";
            indicItem[9].text = "6. Эффективность отдыха:";
            indicItem[10].text = "7. Опыт за действие (max 0.22):";
            indicItem[11].text = "8. Уровень Джо (max 17):";
            indicItem[13].text = "9. Навык аффирмации (max 60):";
            indicItem[14].text = "10. Уровень харизмы (max 99):";
            indicItem[15].text = "11. Трюки с лассо (max 45):";
            indicItem[16].text = "12. Стрельба (max 50):";
            indicItem[17].text = "13. Верховая езда (max 55):";
            indicItem[18].text = "14. Актёрское мастерство (max 36):";
            indicItem[19].text = "15. Условия аренды (max 24):";
            indicExitB.text = "Закрыть";
        }
        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
        {
            indicN.text = "Progress";
            indicItem[0].text = "1. Digging speed:";
            indicItem[1].text = "2. Panning speed:";
            indicItem[6].text = "3. Min. gold per panning:";
            indicItem[7].text = "4. Max. gold per panning:";
            indicItem[8].text = "5. Efficiency of work:";
            indicItem[9].text = "6. Efficiency of rest:";
            indicItem[10].text = "7. Skill per action (max 0.22):";
            indicItem[11].text = "8. Joe`s level (max 17):";
            indicItem[13].text = "9. Affirmation skill (max 60):";
            indicItem[14].text = "10. Charisma (max 99):";
            indicItem[15].text = "11. Lasso (max 45):";
            indicItem[16].text = "12. Shooting (max 50):";
            indicItem[17].text = "13. Riding (max 55):";
            indicItem[18].text = "14. Acting skills (max 36):";
            indicItem[19].text = "15. Rent terms (max 24):";
            indicExitB.text = "Close";
        }
    }
}
