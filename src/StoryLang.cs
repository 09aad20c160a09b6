/*
 * Fills a fixed set of scene Text components with story pages, event messages, titles and button
 * captions in one of two languages, chosen by the string stored under the PlayerPrefs key
 * "Language". Start applies the wording once. The public ChangeStoryLang can be called again to
 * re-apply it after that key changes. The "Rus" and "Eng" branches write to exactly the same
 * fields and array slots, so switching from one to the other replaces every label this script
 * owns, and any other stored value changes nothing. Every referenced Text must be assigned in the
 * Inspector, and the two indexed arrays must be long enough for the fixed slots used.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The public Text fields are plain references wired in the Inspector, and the component keeps no
/// other state. The Header attributes only group these fields under section titles in the
/// Inspector, and those groups match the numbered sections inside ChangeStoryLang.
/// </summary>
public class StoryLang : MonoBehaviour {

//1
[Header ("Названия историй")]
public Text[] storyName;

//2
[Header ("Истории")]
public Text[] crash;

/// <summary>
/// Each single Text from here down to zombie receives one whole story page or message body, and the
/// strings use \n for line and paragraph breaks.
/// </summary>
public Text staff;

public Text experience;

public Text shop;

public Text indicator;

public Text aim;

public Text begin;

public Text noWash;

public Text JoeGo;

public Text JoeBack;

public Text nextSeason;

public Text autor;

public Text affirmation1;

public Text affirmation2;

public Text rent;

/// <summary>
/// nugget, affirmation1 and affirmation2 get captions ending in a colon; this script never writes
/// the number that belongs after them.
/// </summary>
public Text nugget;

public Text digger;

/// <summary>
/// Despite sitting in the stories group, these short messages are plain one-paragraph notices
/// rather than multi-paragraph pages.
/// </summary>
public Text threeAims;

public Text tiredness;

public Text loser;

public Text sponsor;

public Text zombie;

//3
[Header ("Кнопки")]
public Text[] exitB;

/// <summary>
/// nextB, like exitB, is an array because many panels share one caption; every element receives the
/// same word.
/// </summary>
public Text[] nextB;

public Text googlePlayB;

public Text nuggetB;

public Text autorB;

public Text staffB;

public Text tirednessB;

/// <summary>
/// The energy drink offer is split across three labels, so each can be placed on a different button
/// or line in the scene.
/// </summary>
public Text energyB1a;
public Text energyB1b;
public Text energyB2;

public Text loserMenuB;
public Text loserAimB;

/// <summary>
/// The sponsor-help button carries its caption on two separate labels, a main line and a bracketed
/// note about a video.
/// </summary>
public Text crashB1;
public Text crashB2;

/// <summary>
/// Unity calls Start once, before this component's first Update, so labels get their language
/// before the first frame shows them. If the object starts disabled, the call waits until it is
/// first enabled.
/// </summary>
void Start()
{
// Start adds nothing of its own. All wording comes from ChangeStoryLang, so any later call with
// the same stored language gives the same result.
ChangeStoryLang();

}

/// <summary>
/// Reads the stored language and overwrites every owned label in one pass. It keeps no record of
/// the last language applied, so two calls in a row simply write the same strings twice. A null
/// Text field or a too-short array throws at the first bad access: labels set before that point
/// keep their new text and the rest stay unchanged.
/// </summary>
public void ChangeStoryLang()
{

// String == compares ordinally and case-sensitively, so only the exact values "Rus" and "Eng"
// select a branch. An unset key or any other spelling skips every assignment, and each label keeps
// the text it was given in the scene.
if(PlayerPrefs.GetString("Language") == "Rus") {
//1
staff.text = " В этом сезоне мне разрешили нанять одного работника, но только после достижения трёх целей. Кандидата они подобрали сами...\n Меня заранее познакомили с этим парнем - его зовут Джо, просто Джо..., и он настоящий увалень! Единственное, на что он способен - это копать... Где они сами его откопали?\n  По крайней мере, пока он добывает породу, я могу её промывать или учиться. Правда, придётся ему платить 100$ в неделю, причём деньги вперёд...\n Надеюсь, оно того стоит...";

// Each assignment replaces the component's whole text rather than appending to it, so nothing from
// a previous language lingers after a switch.
experience.text = " Я могу улучшать свои навыки. Для достижения нового уровня нужно потратить часть заработанного опыта.\n\n Спонсоры предлагают мне персональные тренинги. Возможно, стоит их пройти, так как они очень эффективны, а времени на достижение всех целей у меня не так уж и много...";

shop.text = " Согласно договору я могу покупать новый инструмент и инвентарь на деньги, которые получу с продажи добытого мною золота. Список покупок весьма ограничен и цены несколько завышены... Правда, в договоре есть одно послабление - спонсоры телешоу могут оплатить часть стоимости товаров в обмен на моё участие в рекламе... Кроме того, они готовы подарить мне уникальные вещи, которые я не имею права покупать, а для работы они бы мне очень пригодились...";

indicator.text = " Буду записывать здесь свой прогресс. Кто знает, может быть к концу сезона он превысит все возможные ожидания. И что меня особенно радует – хуже, чем сейчас уже точно не будет...";

// The day count and gold amounts in this goal page are literals inside the string and are not read
// from any variable. Changing them means editing this string and its English counterpart together.
aim.text = " На ближайшие 210 дней мне поставили пять целей. Для их достижения я должен добыть и отдать в общей сумме 400 г золота... Вроде бы немного, но я никогда этим раньше не занимался. Понятия не имею, насколько это будет сложно. К тому же, нужно будет добыть гораздо больше золота, ведь часть его придётся продать для покупки инструмента и оплаты прочих расходов...\n Кроме того, я должен зарабатывать личный рейтинг и лайки. Продюсеры думают, что мне подойдёт образ ковбоя. И как настоящий ковбой, я должен уметь стрелять из револьвера, ездить верхом и кидать лассо... Безумие, но придётся всему этому научиться.\n Они будут периодически снимать видеоролики со мной в роли ковбоя, где я буду выполнять всякие трюки, и показывать их тестовой группе зрителей. Чем лучше я буду выполнять трюки и играть свою роль, тем больше лайков должно получить видео. И конечно, весь инвентарь за мой счёт...\n Продюсеры шоу сказали мне, чтобы я был готов \"пахать как папа Карло\"... И я готов! Надеюсь только, что я не в \"стране дураков\"...";

// Quotes inside these strings are escaped as \" so they appear as literal quote marks in the label
// without ending the C# string.
begin.text = " А что ещё мне оставалось делать? Семьи нет, нормальной работы нет, жильё в аренду и куча долгов... А тут эти ребята со своим телешоу...\n И вот я здесь... и меня снимают на видео практически 24 часа в сутки...\n Когда-то давно в этой местности активно велась добыча золота, но один участок, очень богатый золотом, по каким-то причинам остался совсем нетронутым. Теперь он полностью в моем распоряжении.\n Что у меня есть? Лопата, ведро, весы и лоток для промывки. Мне сказали, что для начала этого хватит... Когда добуду золото, смогу его продать и купить ещё какой-нибудь инструмент...\n  Да, ещё мне дали этот блокнот, шариковые ручки и брошюрку \"юный старатель\" с картинками...";

noWash.text = " Сегодня ночью я на удивление крепко спал, а утром меня ждал неприятный сюрприз - часть инвентаря для промывки золота исчезла...\n Один из операторов сказал, что ночью видел каких-то парней у ручья, но так как по сценарию он не имеет права вмешиваться...\n Этот оператор... он... быстро бегает. Я выяснил это, когда гонялся за ним, чтобы придушить...\n Тем не менее, хоть я и оказался у разбитого корыта, точнее у промывочного лотка (его почему-то не взяли...), все мои навыки остаются со мной. Нужно только заново купить промывочный инвентарь...";

// This page and the next form a pair. They sit in separate fields, and this script does not decide
// which one is shown.
JoeGo.text = " Сегодня произошло, пожалуй, самое неприятное событие из всех - Джо исчез. А вместе с ним и всё золото, добытое за последнее время...\n Честно говоря, я немного привязался к этому парню. Он хоть и глуповат, но весьма трудолюбив и здорово помагал мне. Не могу поверить, чтобы он оказался вором...\n Печально ещё и то, что до конца сезона осталось не так уж и много времени, а работать теперь придётся снова одному. И надо как-то сохранить прежний темп по добыче золота, иначе не видать мне нового контракта как своих ушей. Кстати, а когда я их вообще последний раз видел?..";

JoeBack.text = " Хорошая новость - Джо вернулся. Он сознался в краже золота и вернул мне всё до последней крупинки... и ещё 100$ за неотработанную им неделю. Вид у него был, конечно, не очень. Видимо, парень очень переживал всё это время...\n Джо сказал, что ему очень жаль. Он бы никогда не поступил так плохо, но той ночью в его голове появился какой-то голос и приказал убежать вместе с золотом, а иначе...\n В общем, Джо - это \"просто Джо\", что с него взять... Мне нужно, чтобы он и дальше добывал породу, так что следует его снова нанять на работу. А насчёт этого голоса \"в его голове\"... Подозреваю, что это был голос одного из наших операторов, а динамик спрятан где-нибудь под подушкой Джо...";

// Unlike most bodies here, this one has no space after its \n breaks, so its later paragraphs
// start flush left instead of indented by one space.
rent.text = " Вот так сюрприз! Сегодня пришёл один дядька, бородатый такой, и сказал, что он хозяин участка, и я должен заплатить ему арендную плату - 100 г золота!..\nОказывается, участок, на котором я работаю, находится в аренде... Продюсеры ничего мне об этом не сказали. И теперь руками разводят - всё в договоре написано, надо внимательнее читать было...\nТеперь я должен добыть ещё 100 г золота, взамен тех, что забрал хозяин участка. Иначе условия договора будут считаться не выполнеными. Чувствую себя ослом, но делать нечего, придётся ещё поработать...";

// The gold total named here is again a literal inside the prose and is not tied to any value in
// this script.
nextSeason.text = " Отлично, у меня получилось накопить эти 500 г золота! Конечно, пришлось изрядно потрудиться... А отдавать \"кровью и потом\" добытое золото было ещё труднее... Но зато у меня теперь есть контракт на второй сезон!\n Очень надеюсь, что рейтинг нашего шоу будет высоким и владельцы телекана одобрят его продолжение...\n Продюсеры шоу на второй сезон планируют совершенно другие условия: большой участок, тяжёлая техника, промывочные и доводочные установки, возможность найма целой команды рабочих и техников... От \"незнайки\" до бригадира - неплохое повышение, я вам скажу!\n А пока остаётся только ждать и следить за рейтингом... Пожелайте мне удачи!";

// Runs of \n\n\n leave blank lines between the blocks of this closing page, which gives it spacing
// no single break would.
autor.text = " Спасибо, что Вы прошли первый сезон!\n\n\n Если Вам было интересно играть, пожалуйста, оставьте свой отзыв на странице игры в GooglePLay.\n\n Сейчас я работаю над вторым сезоном и Ваши отзывы будут мне чрезвычайно полезны, а также поддержат меня, как начинающего инди-разработчика!\n\n\n Спасибо за Ваше внимание и до новых встреч!";

// Only the caption is written here. The nugget weight itself is filled in elsewhere, if at all.
nugget.text = "Отличная новость! В результате этой доводки нашёлся золотой самородок весом:";

// The two luck captions differ only in their second line, and neither includes the percentage it
// introduces.
affirmation1.text = "Достигнут новый уровень удачи!\n Шанс получить самородок в результате доводки равен:";

affirmation2.text = "Достигнут новый уровень удачи!\n Шанс, что самородок будет крупным, равен:";

// Short notices like this one carry no leading space, unlike the long story pages above.
digger.text = "Наличных денег не достаточно, чтобы заплатить Джо за очередную неделю работы. Нужно продать немного золота и снова нанять этого увальня...";
                    
threeAims.text = "Отличная новость! Три цели достигнуты и теперь можно нанять Джо.";

tiredness.text = "Я устал, мне нужно отдохнуть! А ещё лучше поспать...";

// Paired with tiredness: both messages end by pointing the player to sleep, and they share the
// sleep button caption set further down.
zombie.text = "Если я выпью ещё энергетика, то превращюсь в зомби! Мне тут не нужен зомби апокалипсис, поэтому придётся лечь спать...";

loser.text = " Сезон закончился, а цели так и не были достигнуты... Пока ещё не знаю, почему так получилось. Возможно, я работал слишком медленно, или плохо промывал породу и пропустил много золота, или слишком много спал...\n Как бы там ни было, контракт на второй сезон мне уже не получить...\n Эх, начать бы всё заново, я бы не упустил свой шанс второй раз!";

// Section 1 ends here; sponsor is the last single story field and is the message body paired with
// the crash buttons below.
sponsor.text = "Спонсор предлагает решить этот вопрос быстрее и проще.";

//2
crash[0].text = "Сегодня я копал так усердно, что черенок лопаты сломался...\n Продюсеры предложили мне сделать новый самостоятельно... Так, видите ли, зрителю будет интереснее...";

// Section 2 fills crash by fixed slot, 0 through 7, so the array needs at least eight elements or
// an IndexOutOfRangeException stops the method. Any slots past 7 are left untouched.
crash[1].text = "Весь инструмент затупился. Работать так дальше невозможно. Придётся потратить время на то, чтобы его заточить. Причём вручную...";

crash[2].text = "Уже несколько часов подряд идёт сильный дождь... Участок, где я добываю породу, превращается в болото. Нужно срочно прокопать отвод для воды...";

crash[3].text = "На мой участок упало огромное дерево. Теперь его нужно как-то убирать отсюда. Может быть, получится его поджечь...";

crash[4].text = "Порода стала очень твёрдой. Снова придётся заточить инструмент...";

crash[5].text = "Рядом с местом, где я сейчас добываю породу, была большая насыпь из камней. Внезапно она обвалилась... Удивительно, правда? Теперь нужно убрать эти камни...";

crash[6].text = "Ручей рядом с моим участком сильно обмелел. Оказалось, что бобры соорудили плотину вверх по течению. Без нормального течения я не смогу использовать шлюзы... Придётся сломать плотину.";

// Slot 7 follows on from slot 6, so the order of these event texts inside the array matters to
// whoever reads them by index.
crash[7].text = "Бобры за неделю успели соорудить новую плотину... Надо что-то делать с этими \"строителями\"!";

//3
storyName[0].text = "Просто Джо...";
// Section 3 titles use fixed slots 0 to 12, so storyName must hold at least thirteen elements. The
// order pairs each title with the page whose topic it names, for example slot 0 with the hiring
// page and slot 12 with the rent page.
storyName[1].text = "Ученье свет...";
storyName[2].text = "Вперёд за покупками...";
storyName[3].text = "От новичка до...";
storyName[4].text = "Отдать всё...";
storyName[5].text = "Решение принято...";
storyName[6].text = "Ограбили?..";
storyName[7].text = "Где ты, Джо?";
storyName[8].text = "Страшилка для Джо...";
storyName[9].text = "Дело сделано...";
storyName[10].text = "От автора...";
storyName[11].text = "Как же так...";
storyName[12].text = "Аренда?..";

// Looping over Length means an empty array sets nothing, and close buttons added in the Inspector
// pick up the caption with no code change.
for (int i = 0; i < exitB.Length; i++)
{
exitB[i].text = "Закрыть";
}

// Same pattern as the close buttons: every next button gets one shared word, whatever the array
// length.
for (int i = 0; i < nextB.Length; i++)
{
nextB[i].text = "Далее";
}

// This caption sits on the button of the closing author page, which asks for a review in the
// store.
googlePlayB.text = "Оставить отзыв";

nuggetB.text = "Забрать";

autorB.text = "Вернуться в меню";

staffB.text = "Персонал";

// One sleep caption serves the tiredness and zombie messages alike.
tirednessB.text = "Спать";

// energyB2 ends in a colon. The remaining can count is written by other code, not here.
energyB1a.text = "Выпить энергетик";
energyB1b.text = "Получить 3 баночки энергетика, одну выпить (будет показана реклама)";
energyB2.text = "Осталось баночек:";

// Two short captions for the buttons on the failed-season page, leading back to the menu or to the
// goals.
loserMenuB.text = "Меню";
loserAimB.text = "Цели";

// crashB2 is a bracketed subline under crashB1. Keeping it in its own Text lets it have its own
// style or size in the scene.
crashB1.text = "Помощь от спонсора";
crashB2.text = "(просмотр видеоролика)";

}

else if(PlayerPrefs.GetString("Language") == "Eng") {

//1
staff.text = " This season I was allowed to hire one employee, but only after achieving three goals. They picked the candidate themselves.\n I was introduced to this guy in advance. His name is Joe, just Joe... and he's a real bumpkin! The only thing he's capable of is digging... Where did they find him?\n At least as long as he's digging, I'll be able to pan for gold or learn. However, I will have to pay him $100 a week in advance...\n I hope it's worth it...";

// English branch: the same field list and the same slot indices as the Russian one, assignment for
// assignment, so a switch between the two leaves no label in the old language. A field added to
// one branch needs a matching line here, or it keeps the previous language after a switch.
experience.text = " I can improve my skills. To achieve a new level I need to spend part of the earned experience.\n\n My sponsors offer me personal trainings. Perhaps it is worth to pass them, as they are very effective, and I don't have much time to achieve all the goals ...";

shop.text = " According to the contract, I can buy new tools and equipment for the money that I will receive from the sale of the gold mined by me. The shopping list is very limited and the prices are somewhat overestimated ... However, there is one indulgence in the contract - the sponsors of the TV show can pay a part of the cost of goods in exchange for my participation in advertising ... In addition, they are ready to give me unique things that I do not have the right to buy, but they would be very useful for my work...";

indicator.text = " I'll record my progress here. Who knows, maybe it will exceed all possible expectations by the end of the season. And what makes me particularly happy - it certainly won't be worse than it is now.";

// The day count and gold amounts here must match the Russian page by hand, since neither string
// reads them from data.
aim.text = " I have five goals for the next 210 days. To achieve them, I have to get and give a total of 400 gr of gold...\n It seems to be a bit, but I've never done it before. I have no idea how difficult this is going to be. In addition, I'll need to get a lot more gold, because I'll have to sell part of it to buy buy some other gold mining tools and pay for other expenses...\n Besides, I have to earn a personal rating and likes. Producers think that the image of a cowboy will suit me. And like a real cowboy, I have to be able to shoot a revolver, ride a horse and throw a lasso ... Madness, but I have to learn all this. \n They'll periodically shoot a video with me in the role of a cowboy, where I'll perform all sorts of tricks, and then they'll show it to a test group of viewers.  The better I'll do tricks and play my role, the more likes the video will receive. And of course, the whole inventory at my expense ... \n The producers of the show told me to be ready to work like an elephant. And I'm ready! I just hope I do not have to eat like an ant...";

begin.text = " What else could I do? No family, no normal work, rented housing and a lot of debts ... And then these guys with their TV show...\n And here I am ... and they shoot me on video almost 24 hours a day...\n Once upon a time gold was actively mined in this area, but for some reason one land plot remained completely untouched. And now it is completely at my disposal.\n What I have ? Shovel, bucket, scales and pan. I was told that would be enough to start with... When I get the gold, I will be able to sell it and buy some other gold mining tools...\n Yeah, they also gave me this notebook, ballpoint pens and a brochure \"a young prospector\" with the pictures...";

noWash.text = " Tonight I was surprisingly sound asleep, and in the morning I got a nasty surprise - part of the equipment for gold panning disappeared...\n One of the operators said that he had seen some guys at the creek at night, but since under the script he has no right to interfere...\n This operator runs great. I found this out while chasing him to strangle him...\n Nevertheless, even though I was at the broken trough, or rather at the pan (which for some reason wasn't taken away), all my skills remain with me. I just need to buy new equipment for panning...";

JoeGo.text = " Today there was, perhaps, the most unpleasant event of all - Joe disappeared. And all the gold mined recently also disappeared...\n Honestly, I got a little attached to this guy. Though he is silly, he is very hardworking and helped me a lot. I can't believe he turned out to be a thief...\n It is also sad that there is not so much time left until the end of the season, and now I'll have to work alone again. And I must somehow maintain the same pace of gold mining, otherwise I'll never see a new contract as my own ears. By the way, when was the last time I saw them?..";

JoeBack.text = " The good news is Joe's back. He confessed to stealing gold and gave me everything back to the last grain and another $100 for the week he had not worked. He didn't look good. Apparently, the guy was very worried all this time...\n Joe said that he was very sorry. He would never have done wrong, but that night a voice appeared in his head and ordered him to run away with the gold...\n In general, Joe is \"just Joe\", what to take from him... I need him to keep digging, so I should hire him again. And I suspect that this \"voice in his head\" belongs to one of our operators, and the speaker is hidden somewhere under Joe's pillow...";

rent.text = " What a surprise! Today one bearded guy came to me and said that he is the owner of the land plot, and I have to pay him a rent - 100 gr of gold!..\nIt turns out that the land plot where I work is rented... The producers told me nothing about this. After reading the contract one more time, I found that it had a small note about this...\n Now I have to get another 100 gr of gold. Otherwise, the terms of the contract will be considered unfulfilled. I feel like a donkey, but I have to work...";

nextSeason.text = " Excellent, I managed to accumulate these 500 gr of gold! Of course, I had to work hard... And, to put it mildly, it was pity to give so hard-earned gold. But now I have a contract for a second season!\n I hope that the rating of our show will be high and the channel owners will approve its continuation...\n For the second season the producers are planning something completely different: large area, heavy machinery, gold mining equipment, the possibility of hiring a whole team of workers and technicians. A good prospect, I'll tell you!\n In the meantime, we can only wait and monitor the rating... Wish me good luck!";

autor.text = " Thank you for passing the first season!\n\n\n If you were interested in playing, please leave your feedback on the game page in Google PLay.\n\n\n Now I am working on the second season and your feedback will be extremely useful to me, as well as support me as a novice indie developer!\n\n\n Thank you for your attention and see you soon!";

// Several English notices start with a space while their Russian versions do not, so the two
// languages can differ slightly in left alignment.
nugget.text = " Great news! As a result of this panning, a gold nugget was found:";

affirmation1.text = "A new level of luck has been reached!\n The chance to get a gold nugget as a result of panning is:";

affirmation2.text = "A new level of luck has been reached!\n The chance, that the nugget will be large, is:";

digger.text = " There's not enough money to pay Joe for another week's work. I need to sell some gold and hire him again.";
                    
threeAims.text = " Great news! Three goals have been reached and now I can hire Joe.";

tiredness.text = " I'm tired, I need to rest, and it's better to sleep ...";

zombie.text = " If I drink any more energy drinks, I'll turn into a zombie! I don't need a zombie apocalypse around here, so I'm gonna have to go to bed...";

loser.text = " The season is over, but the goals are not reached... I don't know yet why it's so. Perhaps I worked too slowly, or panning poorly and missed a lot of gold...\n\n Whatever it was, I won't get the contract for the second season.\n\n If I had another chance, I wouldn't have missed it.";

sponsor.text = "The sponsor suggested to solve this issue faster and easier.";

//2
crash[0].text = "Today I have dug so hard that the shovel handle broke…\n The producers of the TV show told me that it would be more interesting if I make a new one with my own hands.";

// English crash slots follow the same 0-to-7 order as the Russian ones. Reordering one list
// without the other would show mismatched events after a language switch.
crash[1].text = "All tools have become blunt so I can't work any longer. And it will take the time to sharpen it manually.";

crash[2].text = "It has been raining heavily for hours... The area where I am working is turning into a swamp. It is urgent to dig a drainage.";

crash[3].text = "A huge tree fell on my land plot. I must remove it somehow from here. Maybe I can burn it...";

crash[4].text = "The ground became very hard. I need to sharpen my tools again...";

crash[5].text = "Near the place where I am mining the rock now, there was a large mound of stones. Suddenly it collapsed... It's amazing, right? Now I need to remove these stones...";

crash[6].text = "The creek next to my land plot has become shallow. It turned out that the beavers built a dam upstream. I won't be able to use the airlocks without a normal flow. I'll have to break the dam.";

crash[7].text = "Beavers managed to build a new dam during the week. I urgently need to do something with these \"builders\"!";

//3
storyName[0].text = "Just Joe...";
// English titles keep the same thirteen slots and order as the Russian titles above.
storyName[1].text = "Learning is light...";
storyName[2].text = "Going shopping...";
storyName[3].text = "From beginner to...";
storyName[4].text = "Give everything...";
storyName[5].text = "Decision is made...";
storyName[6].text = "Theft?..";
storyName[7].text = "Where are you, Joe?";
storyName[8].text = "A horror story for Joe...";
storyName[9].text = "It's done...";
storyName[10].text = "From the author...";
storyName[11].text = "How so...";
storyName[12].text = "Rent?..";

// Same loop as in the Russian branch. It relies only on Length, so the arrays may be any size,
// including empty.
for (int i = 0; i < exitB.Length; i++)
{
exitB[i].text = "Close";
}

for (int i = 0; i < nextB.Length; i++)
{
nextB[i].text = "Next";
}

googlePlayB.text = "Give feedback";

nuggetB.text = "Take it";

autorB.text = "Back to menu";

staffB.text = "Staff";

tirednessB.text = "Sleep";

energyB1a.text = "Use energy drink";
// Both energy offer labels and the remaining-count caption are replaced together, so no button
// mixes languages.
energyB1b.text = "Get 3 cans of energy drink and use one (Ads'll be shown)";
energyB2.text = "Cans left:";

loserMenuB.text = "Menu";
loserAimB.text = "Goals";

crashB1.text = "Sponsor's help";
// The English subline names an ad where the Russian one names a video clip; both sit on the same
// crashB2 label.
crashB2.text = "(Ads'll be shown)";

}

}



}
