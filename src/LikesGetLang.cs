/*
 * Writes the likes-for-video panel's captions in Russian or English, chosen by the "Language"
 * PlayerPrefs string, when the component starts and on any later call to ChangeItemLang. The three
 * activity titles and their unavailability messages are set one by one, and the per-video texts
 * are set in one loop.
 */
using UnityEngine;
using UnityEngine.UI;

public class LikesGetLang: MonoBehaviour
{
    [Header("Названия")]
    public Text mainName;
    public Text lassonName;
    public Text shootingName;
    public Text ridingName;

    [Header("Тексты отсутствия")]
    public Text lassoInactive;
    public Text shootingInactive;
    public Text ridingInactive;

    [Header("Тексты видео")]
    public Text[] videoName;
    public Text[] videoRest;

    [Header("Тексты кноки Забрать")]
    public Text[] getName;
    public Text[] needName;

    [Header("Тексты лайков")]
    public Text[] likesName;

    [Header("Текст кнопки Закрыть")]
    public Text buttonExit;

    void Start()
    {
        ChangeItemLang();
    }

    public void ChangeItemLang()
    {
        if (PlayerPrefs.GetString("Language") == "Rus") //Русский язык
        {
            mainName.text = "Лайки за видео";
            lassonName.text = "Лассо";
            shootingName.text = "Стрельба";
            ridingName.text = "Верховая езда";
            lassoInactive.text = "Необходимо купить лассо";
            shootingInactive.text = "Необходимо арендовать револьвер";
            ridingInactive.text = "Необходимо арендовать лошадь";
            // An empty videoName array skips the loop, leaving every per-video text unchanged.
            for (var j = 0; j < videoName.Length; j++)
            {
                videoName[j].text = "Идёт запись видеоролика";
                videoRest[j].text = "Осталось подождать:";
                getName[j].text = "Получить лайки";
                // Both languages put the same run of spaces inside the parentheses of this
                // caption.
                needName[j].text = "(нужно баллов рейтинга:          )";
                likesName[j].text = "Лайки:";
            }
            buttonExit.text = "Закрыть";
        }
        else if (PlayerPrefs.GetString("Language") == "Eng") //Английский язык
        {
            mainName.text = "Likes per videos";
            lassonName.text = "Lasso";
            shootingName.text = "Shooting";
            ridingName.text = "Riding";
            lassoInactive.text = "It is necessary to buy a lasso";
            shootingInactive.text = "It is necessary to rent a revolver";
            ridingInactive.text = "It is necessary to rent a horse";
            for (var j = 0; j < videoName.Length; j++)
            {
                videoName[j].text = "Video is being recorded";
                videoRest[j].text = "Remaining time:";
                getName[j].text = "Get likes";
                needName[j].text = "(need rating points:          )";
                likesName[j].text = "Likes:";
            }
            buttonExit.text = "Close";
        }
    }
}
