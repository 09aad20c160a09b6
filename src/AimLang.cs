/*
 * Puts Russian or English text into the goals panel and goals-shop labels, picked by the
 * "Language" value in PlayerPrefs. It runs once from Start, and ChangeAimItemLang can be called
 * again to relabel after the language changes. Each branch writes every label. Goal rows are
 * addressed by fixed indices, so the Inspector arrays must be wired to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class AimLang : MonoBehaviour {
    [Header ("Названиe")]
    public Text aimN;
    public Text aimShopName;
    [Header("Названия товаров")]
    public Text[] aimItem;
    [Header("Тексты бонусов")]
    public Text[] aimBonus;
    [Header("Тексты списка целей")]
    public Text[] aimGold;
    public Text[] aimLikes;
    [Header("Кнопки")]
    public Text[] aimGetB;
    public Text aimExitB;
    public Text aimLoserB;
    public Text shopB1;
    public Text shopB2;
    public Text shopExitB;

    void Start() {
        ChangeAimItemLang();
    }

    /// <summary>
    /// Reads "Language" afresh on each call. Only the exact values "Rus" and "Eng" match, so any
    /// other value, or a key that was never set, leaves every label as it was. Indices 0 to 5 are
    /// hard-coded, so aimItem, aimBonus, aimGold and aimLikes each need at least six elements or
    /// the call throws partway through.
    /// </summary>
    public void ChangeAimItemLang() {
        if (PlayerPrefs.GetString("Language") == "Rus") {
            aimN.text = "Цели";
            aimShopName.text = "Цели";
            aimItem[0].text = "1. Необходимо накопить:";
            aimItem[1].text = "2. Необходимо накопить:";
            aimItem[2].text = "3. Необходимо накопить:";
            aimItem[3].text = "4. Необходимо накопить:";
            aimItem[4].text = "5. Необходимо накопить:";
            aimItem[5].text = "6. Необходимо накопить:";

            aimBonus[0].text = "Будет открыт доступ к новым улучшениям";
            aimBonus[1].text = "Будет открыт доступ к новым улучшениям";
            aimBonus[2].text = "Будет открыт доступ к новым улучшениям";
            aimBonus[3].text = "Будет открыт доступ к новым улучшениям";
            // Goals 5 and 6 get an empty bonus line, which also clears any text left over from the
            // other language.
            aimBonus[4].text = string.Empty;
            aimBonus[5].text = string.Empty;

            // These gold and likes figures are display text only. Nothing in this class checks
            // progress against them.
            aimGold[0].text = "• Золото: 1 г";
            aimGold[1].text = "• Золото: 9 г";
            aimGold[2].text = "• Золото: 40 г";
            aimGold[3].text = "• Золото: 100 г";
            aimGold[4].text = "• Золото: 250 г";
            aimGold[5].text = "• Золото: 100 г";

            // The leading newline starts each likes line on a new line inside its own Text.
            aimLikes[0].text = "\n• Лайки: 0 lk";
            aimLikes[1].text = "\n• Лайки: 500 lk";
            aimLikes[2].text = "\n• Лайки: 1250 lk";
            aimLikes[3].text = "\n• Лайки: 2500 lk";
            aimLikes[4].text = "\n• Лайки: 5000 lk";
            aimLikes[5].text = "\n• Лайки: 0 lk";

            shopB1.text = "Достижение целей";
            shopB2.text = "Получение лайков";
            aimExitB.text = "Закрыть";
            aimLoserB.text = "Закрыть";
            shopExitB.text = "Закрыть";
            // The buttons are sized by aimGetB.Length rather than a fixed six, so any number of
            // "get" buttons is relabelled.
            for (int i = 0; i < aimGetB.Length; i++) {
                aimGetB[i].text = "Готово";
            }
        } else if (PlayerPrefs.GetString("Language") == "Eng") {
            aimN.text = "Goals";
            aimShopName.text = "Goals";
            aimItem[0].text = "1. Need to accumulate:";
            aimItem[1].text = "2. Need to accumulate:";
            aimItem[2].text = "3. Need to accumulate:";
            aimItem[3].text = "4. Need to accumulate:";
            aimItem[4].text = "5. Need to accumulate:";
            aimItem[5].text = "6. Need to accumulate:";

            aimBonus[0].text = "New upgrades will be available";
            aimBonus[1].text = "New upgrades will be available";
            aimBonus[2].text = "New upgrades will be available";
            aimBonus[3].text = "New upgrades will be available";
            aimBonus[4].text = string.Empty;
            aimBonus[5].text = string.Empty;

            aimGold[0].text = "• Gold: 1 gr";
            aimGold[1].text = "• Gold: 9 gr";
            aimGold[2].text = "• Gold: 40 gr";
            aimGold[3].text = "• Gold: 100 gr";
            aimGold[4].text = "• Gold: 250 gr";
            aimGold[5].text = "• Gold: 100 gr";

            aimLikes[0].text = "\n• Likes: 0 lk";
            aimLikes[1].text = "\n• Likes: 500 lk";
            aimLikes[2].text = "\n• Likes: 1250 lk";
            aimLikes[3].text = "\n• Likes: 2500 lk";
            aimLikes[4].text = "\n• Likes: 5000 lk";
            aimLikes[5].text = "\n• Likes: 0 lk";

            shopB1.text = "Achieving goals";
            shopB2.text = "Getting likes";
            aimExitB.text = "Close";
            aimLoserB.text = "Close";
            shopExitB.text = "Close";
            for (int i = 0; i < aimGetB.Length; i++) {
                aimGetB[i].text = "Ready";
            }
        }
    }
}
