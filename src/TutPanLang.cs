/*
 * Sets the captions of the gold panning tutorial screen in Russian or English, chosen by the
 * PlayerPrefs "Language" string. Start applies them once, and the public method can refresh them
 * after the key changes. Both branches assign the same twenty-three fields, and any other stored
 * value changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutPanLang : MonoBehaviour {

public Text PanName;
public Text text1;
public Text text2;
public Text text2_1;
public Text text2_2;
public Text text2_3;
public Text text2_4;
public Text text2_5;
public Text text3;
public Text togglePan1;
public Text togglePan2;  
public Text toggleSale;
public Text clicker;
public Text aClicker;
public Text aLevel;
public Text tank0;
public Text pan0;
public Text pan1;
public Text pan2;
public Text gold;

public Text buttonNext;

public Text buttonClose;

public Text buttonBack;

void Start()
{
ChangeTutPanLang();

}

public void ChangeTutPanLang()
{

// Only the exact, case-sensitive value "Rus" selects this branch. An unset key or an unknown value
// falls through both checks.
if(PlayerPrefs.GetString("Language") == "Rus") {

PanName.text = "Процесс промывки";

text1.text = "1. Выбрать \"Промыть породу\":";

text2.text = "2. Нажать кнопку \"Промыть\":";

text2_1.text = "2.1 Порода из ведра переместится в лоток:";

// The 100% to 0% range is tutorial prose describing the pan; nothing here enforces it.
text2_2.text = "2.2 Порода в лотке будет промываться и уменьшаться (от 100% до 0%):";

text2_3.text = "2.3 При этом количество золота будет увеличиваться:";

text2_4.text = "2.4 Пока идёт процесс промывки можно нажимать на кнопку \"Повторять аффирмацию...\":";

text2_5.text = "2.5 Процент достижения следующего уровня удачи будет повышаться:";

text3.text = "3. Промыть всю породу из ведра (повторять пункт 2) или перейти к продаже золота:";

togglePan1.text = "Промыть породу";
// togglePan1 and togglePan2 split the toggle into a name and a unit, in the same way as the
// digging tutorial.
togglePan2.text = "л/действие";  

toggleSale.text = "Продать золото";

clicker.text = "Промыть";

aClicker.text = "Повторять аффирмацию\n на удачу";

aLevel.text = "Уровень удачи №";

tank0.text = "Ведро (бак)";

// Three separate pan labels get the same caption, so each one needs its own Inspector reference or
// the method throws on the missing one.
pan0.text = "Лоток (шлюз)";
pan1.text = "Лоток (шлюз)";
pan2.text = "Лоток (шлюз)";

gold.text = "Золото:";

buttonNext.text = "Далее";

buttonClose.text = "Закрыть";

buttonBack.text = "Назад";

}

else if(PlayerPrefs.GetString("Language") == "Eng") {

// English branch matches the Russian one field for field, including all three pan labels, so a
// switch leaves no caption in the old language.
PanName.text = "Gold panning";

text1.text = "1. Сhoose \"Panning\":";

text2.text = "2. Click on the \"Pan\" button:";

text2_1.text = "2.1 The \"paydirt\" from the bucket will move to the pan:";

text2_2.text = "2.2 The \"paydirt\" in the pan will be washed and reduced (100% to 0%):";

text2_3.text = "2.3 The amount of gold will increase:";

text2_4.text = "2.4 While the panning is in progress, you can click on the \"Repeat the affirmation ...\" button:";

text2_5.text = "2.5 Percent of reaching the next level of luck will increase:";

text3.text = "3. Use all \"paydirt\" from the bucket (repeat point 2) or go to selling gold:";

togglePan1.text = "Panning";
togglePan2.text = "litre/action";

toggleSale.text = "Sell gold";

clicker.text = "Pan";

aClicker.text = "Repeat the affirmation\n for good luck";

aLevel.text = "Level of luck №";

tank0.text = "Bucket (tank)";

pan0.text = "Pan (sluice)";
pan1.text = "Pan (sluice)";
pan2.text = "Pan (sluice)";

// Caption only; the gold amount is shown by other code.
gold.text = "Gold:";

buttonNext.text = "Next";

buttonClose.text = "Close";

buttonBack.text = "Back";

}

}

}
