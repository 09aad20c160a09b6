/*
 * Turns stored upgrade values from PlayerPrefs into whole-number or two-decimal indicator labels.
 * Each value is first shifted or scaled from its base. The class has no Unity update methods, so
 * the labels change only when IndicatorsNew is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Indicator : MonoBehaviour {
    public Text text_1;
    public Text text_2;
    public Text text_3;
    public Text text_4;
    public Text text_5;
    public Text text_6;
    public Text text_7;
    public Text text_8;
    public Text text_9;
    public Text text_10;
    public Text text_11;
    public Text text_12;
    public Text text_13;
    public Text text_14;
    public Text text_15;
    public Text text_16;
    public Text text_17;
    public Text text_18;
    public Text text_19;
    public Text text_20;

    float indicator_1;
    float indicator_2;
    float indicator_3;
    float indicator_4;
    float indicator_5;
    float indicator_6;
    float indicator_7;
    float indicator_8;
    float indicator_9;
    float indicator_10;
    float indicator_11;
    float indicator_12;
    float indicator_13;
    float indicator_14;
    float indicator_15;
    float indicator_16;
    float indicator_17;
    float indicator_18;
    float indicator_19;
    float indicator_20;

    public void IndicatorsNew () {
        // A DigUpgrade of 0.12 gives 40.
        indicator_1 = PlayerPrefs.GetFloat("DigUpgrade") / 3f * 1000f;
        text_1.text = indicator_1.ToString("0");
        indicator_2 = PlayerPrefs.GetFloat("PanUpgrade") / 12f * 10000f;
        text_2.text = indicator_2.ToString("0");

        // Integer arithmetic truncates before the value reaches the float: a MinGold of 10 gives
        // 20 / 3 = 6, not 6.67.
        indicator_7 = PlayerPrefs.GetInt("MinGold") * 2 / 3;
        text_7.text = indicator_7.ToString("0");
        indicator_8 = PlayerPrefs.GetInt("MaxGold") * 2 / 3;
        text_8.text = indicator_8.ToString("0");

        // Measured from a base of 30: 30 gives 0, and 40 gives 20.
        indicator_9 = (PlayerPrefs.GetFloat("EnduranceUpgrade") - 30f) * 2f;
        text_9.text = indicator_9.ToString("0");
        // The negative factor makes lower RestUpgrade values score higher: 8 gives 0, and 7 gives
        // 20.
        indicator_10 = (PlayerPrefs.GetFloat("RestUpgrade") - 8f) * -20f;
        text_10.text = indicator_10.ToString("0");

        indicator_11 = PlayerPrefs.GetFloat("SkillUpgrade");
        // The only indicator shown with two decimals.
        text_11.text = indicator_11.ToString("0.00");

        // The 10 offset and the division by 10 make 30 show as 2, and formatting rounds any
        // fraction to a whole number.
        indicator_12 = (PlayerPrefs.GetFloat("DiggerScoopUpgrade") - 10f) / 10f;
        text_12.text = indicator_12.ToString("0");

        // Measured from a base of 0.04: 0.05 gives 10.
        indicator_14 = (PlayerPrefs.GetFloat("AffirmationSkill") - 0.04f) * 1000f;
        text_14.text = indicator_14.ToString("0");

        // The key is "Level11". An unset level (0) and level 1 both show 0, and level 5 shows 4.
        // The same rule repeats for levels 12 to 16.
        if (PlayerPrefs.GetInt("Level" + 11) == 0) {
            indicator_15 = 0f;
        } else {
            indicator_15 = PlayerPrefs.GetInt("Level" + 11) - 1;
        }
        text_15.text = indicator_15.ToString("0");

        if (PlayerPrefs.GetInt("Level" + 12) == 0) {
            indicator_16 = 0f;
        } else {
            indicator_16 = PlayerPrefs.GetInt("Level" + 12) - 1;
        }
        text_16.text = indicator_16.ToString("0");

        if (PlayerPrefs.GetInt("Level" + 13) == 0) {
            indicator_17 = 0f;
        } else {
            indicator_17 = PlayerPrefs.GetInt("Level" + 13) - 1;
        }
        text_17.text = indicator_17.ToString("0");

        if (PlayerPrefs.GetInt("Level" + 14) == 0) {
            indicator_18 = 0f;
        } else {
            indicator_18 = PlayerPrefs.GetInt("Level" + 14) - 1;
        }
        text_18.text = indicator_18.ToString("0");

        if (PlayerPrefs.GetInt("Level" + 15) == 0) {
            indicator_19 = 0f;
        } else {
            indicator_19 = PlayerPrefs.GetInt("Level" + 15) - 1;
        }
        text_19.text = indicator_19.ToString("0");

        if (PlayerPrefs.GetInt("Level" + 16) == 0) {
            indicator_20 = 0f;
        } else {
            indicator_20 = PlayerPrefs.GetInt("Level" + 16) - 1;
        }
        text_20.text = indicator_20.ToString("0");
    }
}
