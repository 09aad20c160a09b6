/*
 * Sets the captions of the experience tutorial screen in Russian or English, chosen by the
 * PlayerPrefs "Language" string. Start applies them once, and the public method can re-apply them.
 * Both branches assign the same thirteen fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutExpLang : MonoBehaviour {

public Text ExpName;
public Text text1;
public Text text2;
public Text text2_1;
public Text text2_2;
public Text text3;
public Text toggleExp;
public Text clicker;
public Text exp1;
public Text exp2;
public Text upgradeB;

public Text buttonBack;

public Text buttonClose;


void Start()
{
ChangeTutExpLang();

}

public void ChangeTutExpLang()
{

// Exact, case-sensitive match only; any other stored value keeps the scene's own text.
if(PlayerPrefs.GetString("Language") == "Rus") {

ExpName.text = "Получение опыта";

text1.text = "1. Выбрать \"Учиться(опыт)\":";

text2.text = "2. Нажать кнопку \"Учиться\":";

text2_1.text = "2.1 При этом количество опыта увеличится:";

text2_2.text = "2.2 Чем больше нажатий на кнопку \"Учиться\", тем больше опыта. Например, нажать ещё 100 раз:";

text3.text = "3. Если опыта достаточно для получения улучшений, можно перейти в раздел \"Улучшения\":";

toggleExp.text = "Учиться (опыт)";

clicker.text = "Учиться";

// exp1 and exp2 are separate labels given the same caption, and neither includes the experience
// number.
exp1.text = "Опыт:";

exp2.text = "Опыт:";

upgradeB.text = "Улучшения";

buttonBack.text = "Назад";

buttonClose.text = "Закрыть";

}

else if(PlayerPrefs.GetString("Language") == "Eng") {

// English branch assigns the same fields as the Russian one, so no caption is left in the other
// language.
ExpName.text = "Gaining experience";

text1.text = "1. Choose \"Learn (sk)\":";

text2.text = "2. Clicks on the \"Learn\" button:";

text2_1.text = "2.1 In this case, the amount of experience will increase:";

text2_2.text = "2.2 The more clicks on the \"Learn\" button, the more experience. For example, click 100 more times:";

text3.text = "3. If you have enough experience to get upgrades, you can go to \"Upgrades\":";

toggleExp.text = "Learn (sk)";

clicker.text = "Learn";

exp1.text = "Experience:";

exp2.text = "Experience:";

upgradeB.text = "Upgrades";

buttonBack.text = "Back";

buttonClose.text = "Close";

}

}

}
