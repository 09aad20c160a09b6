using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main source of random events on the plot: gold nuggets found while panning and the crash
/// stories that hold up the work. The chances live in PlayerPrefs, where the affirmations lower them.
/// </summary>
public class Rand : MonoBehaviour
{
    private Click m_click;
    private Coroutine m_crashTimer;

    // Самородок
    public GameObject nuggetPanel;
    // Текст веса самородка
    public Text nuggetWeight;
    // Вес малого самородка в граммах
    public float minSmallNugget;
    public float maxSmallNugget;
    // Вес большого самородка в граммах
    public float minLargeNugget;
    public float maxLargeNugget;

    // Краш
    public GameObject crashPanel;
    // Тексты историй краша, их задаёт StoryLang
    public Text[] crash;
    // Сколько секунд длится краш
    public float crashTime;

    /// <summary>
    /// First-run chances: a nugget in 1 of 50 pans, and 1 of 40 nuggets is large. A key is written
    /// only when missing, since AffirmationAddLevel lowers both later.
    /// </summary>
    void Awake()
    {
        if (!PlayerPrefs.HasKey("NuggetMax"))
        {
            PlayerPrefs.SetInt("NuggetMax", 51);
        }
        if (!PlayerPrefs.HasKey("DoubleNuggetMax"))
        {
            PlayerPrefs.SetInt("DoubleNuggetMax", 41);
        }
    }

    void Start()
    {
        m_click = FindObjectOfType<Click>();
    }

    /// <summary>
    /// Rolled by Pan at 50%. The chances are the ones AffirmationAddLevel shows: 1/(NuggetMax - 1)
    /// for a nugget, then 1/(DoubleNuggetMax - 1) for it to be large.
    /// </summary>
    public void NuggetRandom()
    {
        if (Random.Range(1, PlayerPrefs.GetInt("NuggetMax")) == 1)
        {
            float weight;
            if (Random.Range(1, PlayerPrefs.GetInt("DoubleNuggetMax")) == 1)
            {
                weight = Random.Range(minLargeNugget, maxLargeNugget);
            }
            else
            {
                weight = Random.Range(minSmallNugget, maxSmallNugget);
            }

            // Самородок добавляется к золоту, как и золото промывки
            PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") + weight);
            PlayerPrefs.SetFloat("AllGold", PlayerPrefs.GetFloat("AllGold") + weight);
            m_click.GoldTextUpdate();

            nuggetWeight.text = weight.ToString("0.0000");
            nuggetPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Shows crash story number CrashTextNumber and moves on to the next one. The panel closes by
    /// itself after crashTime seconds, or at once through CloseCrashPanel.
    /// </summary>
    public void CrashPanelActive()
    {
        int number = PlayerPrefs.GetInt("CrashTextNumber");
        for (int i = 0; i < crash.Length; i++)
        {
            crash[i].enabled = i == number;
        }
        crashPanel.SetActive(true);
        PlayerPrefs.SetInt("CrashTextNumber", number + 1);

        if (m_crashTimer != null)
        {
            StopCoroutine(m_crashTimer);
        }
        m_crashTimer = StartCoroutine(CrashTime());
    }

    /// <summary>
    /// The sponsor's help (ad bonus 6) ends the crash at once.
    /// </summary>
    public void CloseCrashPanel()
    {
        if (m_crashTimer != null)
        {
            StopCoroutine(m_crashTimer);
        }
        crashPanel.SetActive(false);
    }

    IEnumerator CrashTime()
    {
        yield return new WaitForSeconds(crashTime);
        crashPanel.SetActive(false);
    }
}
