/*
 * Grants in-game rewards for watching rewarded video ads. A button calls GetAdsBonus with a bonus
 * number, which shows the ad and saves that number in PlayerPrefs. When the ad network reports
 * that the video finished, onRewardedVideoFinished reads the number back, applies the matching
 * reward and resets it to 0. Most rewards set a shared discount flag and ask another upgrade
 * script to refresh its button, one adjusts stored counters, and the experience bonus runs a
 * coroutine that counts experience up on screen. Start must run first so the callbacks are
 * registered and the other scripts are found.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class AdsBonus : MonoBehaviour, IRewardedVideoAdListener
{
    public Text expPlus;
    public Text expText;
    public Button getAdsButtom;

    private int m_expPlus;

    private Upgrade m_upgrade;
    private WPUpgrade m_wpUpgrade;
    private RatingUpgrade m_ratingUpgrade;
    private LikesUpgrade m_likeUpgrade;
    private ExpUp m_expUp;
    private RelaxUpgrade m_relaxUpgrade;
    private GiftUpgrade m_giftUpgrade;
    private Rand m_rand;

    void Start()
    {
        // Routes rewarded video events from Appodeal to the listener methods of this object.
        Appodeal.setRewardedVideoCallbacks(this);
        m_upgrade = FindObjectOfType<Upgrade>();
        m_wpUpgrade = FindObjectOfType<WPUpgrade>();
        m_expUp = FindObjectOfType<ExpUp>();
        m_relaxUpgrade = FindObjectOfType<RelaxUpgrade>();
        m_ratingUpgrade = FindObjectOfType<RatingUpgrade>();
        m_likeUpgrade = FindObjectOfType<LikesUpgrade>();
        m_giftUpgrade = FindObjectOfType<GiftUpgrade>();
        m_rand = FindObjectOfType<Rand>();
    }
    public void GetAdsBonus(int index)
    {
        Appodeal.show(Appodeal.REWARDED_VIDEO);
        // The bonus number goes into PlayerPrefs rather than a field so the finish callback can
        // look it up; 0 means no bonus is pending.
        PlayerPrefs.SetInt("AdsBonusNumber", index);
    }
    public void onRewardedVideoClosed(bool finished)
    {
    }

    public void onRewardedVideoFailedToLoad()
    {
    }

    public void onRewardedVideoFinished(int amount, string name)
    {
        // Any number outside 1 to 9, including the reset value 0, matches no case and grants
        // nothing.
        switch (PlayerPrefs.GetInt("AdsBonusNumber"))
        {
            case 1:
                PlayerPrefs.SetInt("AdsBonusDiscount", 1);
                m_upgrade.IsDiscountButtonActive();
                break;
            case 2:
                // The cast truncates; for example, a SkillUpgrade of 0.1 gives 0.1 * 500 + 16 = 66
                // experience points.
                m_expPlus = (int)((PlayerPrefs.GetFloat("SkillUpgrade") * 500f) + 16f);
                StartCoroutine(ExpPlus(m_expPlus));
                break;
            case 3:
                PlayerPrefs.SetInt("AdsBonusDiscount", 1);
                m_wpUpgrade.IsPanDiscountButtonActive();
                break;
            case 4:
                PlayerPrefs.SetInt("AdsBonusDiscount", 1);
                m_relaxUpgrade.IsRelaxDiscountButtonActive();
                break;
            case 5:
                PlayerPrefs.SetInt("AdsBonusDiscount", 1);
                m_giftUpgrade.IsGiftGetButtonActive();
                break;
            case 6:
                m_rand.CloseCrashPanel();
                break;
            case 7:
                PlayerPrefs.SetInt("EnergeticSize", PlayerPrefs.GetInt("EnergeticSize") + 2);
                PlayerPrefs.SetInt("EnergeticDrinkCount", PlayerPrefs.GetInt("EnergeticDrinkCount") + 1);
                PlayerPrefs.SetInt("StopRelaxTimer", 1);
                break;
            case 8:
                PlayerPrefs.SetInt("AdsBonusDiscount", 1);
                m_ratingUpgrade.IsRatingDiscountButtonActive();
                break;
            case 9:
                PlayerPrefs.SetInt("AdsBonusDiscount", 1);
                m_likeUpgrade.IsLikeDiscountButtonActive();
                break;
        }
        // Resetting the number keeps a later finish event from granting the same bonus again.
        PlayerPrefs.SetInt("AdsBonusNumber", 0);
    }

    public void onRewardedVideoLoaded()
    {
    }

    public void onRewardedVideoShown()
    {
    }

    /// <summary>
    /// Animates an experience gain. After a 2 second pause it adds 1 to the stored Exp every 0.03
    /// seconds until plus reaches 0, so 66 points take about 2 more seconds. The ad button stays
    /// non-interactable for the whole run.
    /// </summary>
    private IEnumerator ExpPlus(int plus)
    {
        getAdsButtom.GetComponent<Button>().interactable = false;
        // The "00" format pads to at least two digits, so 5 shows as +05.
        expPlus.text = "+" + plus.ToString("00");
        expText.text = PlayerPrefs.GetFloat("Exp").ToString("0000.00");
        expPlus.enabled = true;

        yield return new WaitForSeconds(2);

        while (plus > 0)
        {
            PlayerPrefs.SetFloat("Exp", PlayerPrefs.GetFloat("Exp") + 1);
            expText.text = PlayerPrefs.GetFloat("Exp").ToString("0000.00");
            plus--;
            expPlus.text = "+" + plus.ToString("00");
            yield return new WaitForSeconds(0.03f);
        }

        expPlus.enabled = false;
        expText.text = PlayerPrefs.GetFloat("Exp").ToString("0000.00");
        getAdsButtom.GetComponent<Button>().interactable = true;
        // Lets the experience shop re-check what the new total can buy.
        m_expUp.IsExpEnoughForBuy();
    }
}
