using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Likes for videos, in three sections: 0 lasso, 1 shooting, 2 riding. While a section's item is
/// bought or rented, a video is recorded; when it is done and the rating is high enough, the
/// get-likes button wins likes and the next video starts.
/// </summary>
public class LikesGet : MonoBehaviour
{
    private static readonly string[] m_section = { "Lasso", "Shooting", "Riding" };

    private Click m_click;
    private Coroutine[] m_recording = new Coroutine[3];
    private bool[] m_videoDone = new bool[3];

    [Header("Панели:")]
    public GameObject[] inactivePanel;
    public GameObject[] videoPanel;
    [Header("Тексты:")]
    public Text[] videoRestTime;
    public Text[] needRatingText;
    public Text[] likesText;
    [Header("Кнопки:")]
    public Button[] getLikesButton;
    [Header("Нужный рейтинг:")]
    public float[] needRating;

    private void Awake()
    {
        if (!PlayerPrefs.HasKey("VideoRestTimeSpeed"))
        {
            PlayerPrefs.SetFloat("VideoRestTimeSpeed", 0.25f);
        }
    }

    private void Start()
    {
        m_click = FindObjectOfType<Click>();
        // Resumes a video that was still being recorded when the last session ended.
        for (int i = 0; i < m_section.Length; i++)
        {
            IsSectionActive(i);
        }
    }

    public void IsLassoActive()
    {
        IsSectionActive(0);
    }

    public void IsShootingActive()
    {
        IsSectionActive(1);
    }

    public void IsRidingActive()
    {
        IsSectionActive(2);
    }

    private void IsSectionActive(int index)
    {
        bool active = PlayerPrefs.GetInt(m_section[index] + "Active") == 1;
        videoPanel[index].SetActive(active);
        inactivePanel[index].SetActive(!active);
        needRatingText[index].text = NeedRating(index).ToString("0");
        if (active && m_recording[index] == null)
        {
            m_recording[index] = StartCoroutine(VideoRecording(index));
        }
    }

    /// <summary>
    /// Each "Rating requirements" purchase (ExpUp item 18) takes 5 points off, down to 0.
    /// </summary>
    private float NeedRating(int index)
    {
        return System.Math.Max(0f, needRating[index] - 5 * PlayerPrefs.GetInt("ExpBonusNumber17"));
    }

    public void GetLikes(int index)
    {
        if (m_videoDone[index] && PlayerPrefs.GetFloat("Rating") >= NeedRating(index))
        {
            int likes = Random.Range(PlayerPrefs.GetInt("Min" + m_section[index] + "LikeUpgrade"), PlayerPrefs.GetInt("Max" + m_section[index] + "LikeUpgrade"));
            PlayerPrefs.SetInt("Likes", PlayerPrefs.GetInt("Likes") + likes);
            likesText[index].text = likes.ToString();
            m_click.LikesTextUpdate();

            // The next video is recorded from the start. The button is interactable only once the
            // recording has ended, so there is no coroutine to stop.
            m_recording[index] = null;
            PlayerPrefs.DeleteKey(m_section[index] + "VideoMinutes");
            PlayerPrefs.DeleteKey(m_section[index] + "VideoHoures");
            IsSectionActive(index);
        }
    }

    /// <summary>
    /// A video is recorded only while its item is bought or rented. When the rental has ended, the
    /// inactive panel shows again; the time left stays saved for the next rental.
    /// </summary>
    private bool IsRecordingStopped(int index)
    {
        if (PlayerPrefs.GetInt(m_section[index] + "Active") == 1)
        {
            return false;
        }
        m_recording[index] = null;
        IsSectionActive(index);
        return true;
    }

    /// <summary>
    /// Counts down VideoNeedTime hours and 59 minutes, one game minute per VideoRestTimeSpeed
    /// seconds, as LikesUpgrade counts a rental. The time left is saved at each step.
    /// </summary>
    private IEnumerator VideoRecording(int index)
    {
        m_videoDone[index] = false;
        getLikesButton[index].interactable = false;

        string minutesKey = m_section[index] + "VideoMinutes";
        string houresKey = m_section[index] + "VideoHoures";
        if (!PlayerPrefs.HasKey(minutesKey))
        {
            PlayerPrefs.SetInt(minutesKey, 59);
        }
        if (!PlayerPrefs.HasKey(houresKey))
        {
            PlayerPrefs.SetInt(houresKey, PlayerPrefs.GetInt("VideoNeedTime"));
        }
        int minutes = PlayerPrefs.GetInt(minutesKey);
        int houres = PlayerPrefs.GetInt(houresKey);

        while ((houres > 0) || (minutes > 0))
        {
            if (IsRecordingStopped(index))
            {
                yield break;
            }
            minutes--;
            if (minutes == -1)
            {
                minutes = 59;
                houres--;
            }
            videoRestTime[index].text = houres.ToString("00") + ":" + minutes.ToString("00");
            PlayerPrefs.SetInt(minutesKey, minutes);
            PlayerPrefs.SetInt(houresKey, houres);
            yield return new WaitForSeconds(PlayerPrefs.GetFloat("VideoRestTimeSpeed"));
        }
        videoRestTime[index].text = "00:00";
        m_videoDone[index] = true;

        // The rating only grows, so the button waits until it is high enough.
        while (PlayerPrefs.GetFloat("Rating") < NeedRating(index))
        {
            if (IsRecordingStopped(index))
            {
                yield break;
            }
            yield return new WaitForSeconds(PlayerPrefs.GetFloat("VideoRestTimeSpeed"));
        }
        getLikesButton[index].interactable = true;
        m_recording[index] = null;
    }
}
