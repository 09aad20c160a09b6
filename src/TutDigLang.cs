/*
 * Sets the captions of the digging tutorial screen in Russian or English, chosen by the
 * PlayerPrefs "Language" string. It applies them once on Start, and the public method can be
 * called again to refresh them. Both branches assign the same twenty fields, and any other stored
 * value leaves the scene text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutDigLang : MonoBehaviour {

public Text DigName;
public Text text1;
public Text text2;
public Text text2_1;
public Text text2_2;
public Text text2_3;
public Text text2_4;
public Text text3;
public Text toggleDig1;
public Text toggleDig2;
public Text togglePan1;
public Text togglePan2;
public Text clicker;
public Text aClicker;
public Text aLevel;
public Text tank1;
public Text tank2;
public Text placer;

public Text buttonNext;

public Text buttonClose;


void Start()
{
ChangeTutDigLang();

}

public void ChangeTutDigLang()
{

// Only the exact, case-sensitive values "Rus" and "Eng" select a branch. An unset key or any other
// value skips every assignment.
if(PlayerPrefs.GetString("Language") == "Rus") {

DigName.text = "Процесс добычи";

text1.text = "1. Выбрать \"Добыть породу\":";

text2.text = "2. Нажать кнопку \"Добыть\":";

// The 10% fill and the 0.001 m3 drop are literals in the tutorial prose, not values read from game
// state.
text2_1.text = "2.1 Ведро будет заполнятся породой (до 10%):";

text2_2.text = "2.2 При этом остаток породы уменьшится (на 0.001 м3):";

text2_3.text = "2.3 Пока идёт процесс добычи можно нажимать на кнопку \"Повторять аффирмацию...\":";

text2_4.text = "2.4 Процент достижения следующего уровня удачи будет повышаться:";

text3.text = "3. Заполнить ведро на 100% (повторять пункт 2) или перейти к промывке породы:";

toggleDig1.text = "Добыть породу";
// The toggle captions are split into a name label and a unit label, and the dig and pan toggles
// get identical unit text.
toggleDig2.text = "л/действие";

togglePan1.text = "Промыть породу";
togglePan2.text = "л/действие";

clicker.text = "Добыть";

aClicker.text = "Повторять аффирмацию\n на удачу";

aLevel.text = "Уровень удачи №";

// Two separate Text components receive the same bucket caption, so each copy on screen must be
// assigned in the Inspector.
tank1.text = "Ведро (бак)";
tank2.text = "Ведро (бак)";

placer.text = "Остаток породы:";

buttonNext.text = "Далее";

buttonClose.text = "Закрыть";

}

else if(PlayerPrefs.GetString("Language") == "Eng") {

// English branch mirrors the Russian one field for field, so switching languages replaces every
// caption.
DigName.text = "Gold digging";

text1.text = "1. Сhoose \"Digging\":";

text2.text = "2. Click on the \"Dig\" button:";

text2_1.text = "2.1 The bucket will be filled with \"paydirt\" (up to 10%):";

text2_2.text = "2.2 In this case, rest of \"paydirt\" decrease (by 0.001 m3):";

text2_3.text = "2.3 While the digging is in progress, you can click on the \"Repeat the affirmation ...\" button:";

text2_4.text = "2.4 Percent of reaching the next level of luck will increase:";

text3.text = "3. Fill the bucket to 100% (repeat step 2 several times) or go to the gold panning:";

toggleDig1.text = "Digging";
toggleDig2.text = "litre/action";

togglePan1.text = "Panning";
togglePan2.text = "litre/action";

clicker.text = "Dig";

aClicker.text = "Repeat the affirmation\n for good luck";

aLevel.text = "Level of luck №";

tank1.text = "Bucket (tank)";
tank2.text = "Bucket (tank)";

placer.text = "Rest of \"paydirt\":";

buttonNext.text = "Next";

buttonClose.text = "Close";

}

}

}
