/*
 * Runs the in-game clock as a coroutine that advances one game minute every 0.25 s. It writes
 * minute, hour, day and days remaining to PlayerPrefs on every tick, so a reload resumes from
 * there. The coroutines coordinate through the PlayerPrefs flags StopTimer and StopRelaxTimer
 * rather than fields. A rest (AddTimeForRest) raises StopTimer so Timer leaves its loop,
 * fast-forwards the clock, then clears both flags and starts a fresh Timer. On the hour and day
 * rollovers, Timer also raises the rating, rerolls GoldCost, fires the one-off events and finally
 * shows the loser panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Clock : MonoBehaviour {
	Rand m_rand;

	public Text day;
	public Text time;
	public Text restDay;
	public Text relaxTimeText;
	public Text eText;
	public Text ratingSizeText;
	public GameObject background;
	public GameObject tirednessPanel;
	public GameObject timePanel;
	public GameObject timePanelUp;
	public GameObject timePanelDown;
	public GameObject loserPanel;
	public GameObject nowashPanel;
	public GameObject JoeGoPanel;
	public GameObject JoeGoBackPanel;
	public GameObject sleepButton;
	public GameObject energyButton;
	public GameObject zombiePanel;
	
	int m_minutes;
	int m_hours;
	int m_days;
	int m_restDays;
	/// <summary>
	/// Minutes of rest still to run. AddTimeForRest counts it down, and RestOfRelaxTime reads it
	/// for display.
	/// </summary>
	int m_addMinutes;
    int m_addHours;

    float rating;

	int m_stop;
	int m_stopRelaxTime;
	int m_addTime;
	float m_speedRelax;

	/// <summary>
	/// Seeds only keys that are missing, so a saved game keeps its values. Start reads these keys,
	/// so this must run first: new games begin at 06:00 on day 1 with 210 days left.
	/// </summary>
	void Awake () {
        if (!PlayerPrefs.HasKey("Minute")) {
            PlayerPrefs.SetInt("Minute", 0);
        }
        if (!PlayerPrefs.HasKey("Hour")) {
            PlayerPrefs.SetInt("Hour", 6);
        }
        if (!PlayerPrefs.HasKey("Day")) {
            PlayerPrefs.SetInt("Day", 1);
        }
        if (!PlayerPrefs.HasKey("RestDay")) {
            PlayerPrefs.SetInt("RestDay", 210);
        }
		if (!PlayerPrefs.HasKey("TirednessPanel")) {
			PlayerPrefs.SetInt("TirednessPanel", 0);
		}
		if (!PlayerPrefs.HasKey("SpeedRelax")) {
			PlayerPrefs.SetFloat("SpeedRelax", 0.25f);
		}
		if (!PlayerPrefs.HasKey("NextCrashDay")) {
			PlayerPrefs.SetInt("NextCrashDay", 300);
		}
		if (!PlayerPrefs.HasKey("ActionsForCrashDay")) {
			PlayerPrefs.SetInt("ActionsForCrashDay", 0);
		}
        rating = PlayerPrefs.GetFloat("Rating");
    }

	void Start () {
		m_rand = FindObjectOfType(typeof(Rand)) as Rand;

        m_minutes = PlayerPrefs.GetInt("Minute");
        m_hours = PlayerPrefs.GetInt("Hour");
        m_days = PlayerPrefs.GetInt("Day");
        m_restDays = PlayerPrefs.GetInt("RestDay");

		// Clears a StopTimer flag that an interrupted rest may have left at 1, which would
		// otherwise end Timer on its first check.
		PlayerPrefs.SetInt("StopTimer", 0);

        // Pads to five whole digits and two decimals, so 12.5 shows as "00012.50".
        ratingSizeText.text = rating.ToString("00000.00");

        if (PlayerPrefs.GetString("LoserPanel") == "On") {
            loserPanel.SetActive(true);
		}
		day.text = m_days.ToString();
        time.text = m_hours.ToString("00") + ":" + m_minutes.ToString("00");
		restDay.text = m_restDays.ToString();
		// Timer runs one tick before the tiredness check below can raise StopTimer.
		StartCoroutine(Timer());

		IfTirednessPanelActive();
	}

	public void StopTimer() {
		if (!PlayerPrefs.HasKey("StopTimer")) {
			PlayerPrefs.SetInt("StopTimer", 0);
		}
        PlayerPrefs.SetInt("StopTimer", 1);
    }

	/// <summary>
	/// Only works while EnergeticSize &gt; 0. Otherwise the flag stays 0 and the rest runs to the
	/// end.
	/// </summary>
	public void StopRelaxTimer() {
		if (!PlayerPrefs.HasKey("StopRelaxTimer")) {
			PlayerPrefs.SetInt("StopRelaxTimer", 0);
		}
		if (PlayerPrefs.GetInt("EnergeticSize") > 0) { 
			PlayerPrefs.SetInt("StopRelaxTimer", 1);
		}	
    }

	/// <summary>
	/// RestUpgrade is in hours and is truncated to whole minutes, so 8 becomes 480. Both coroutines
	/// share m_addTime.
	/// </summary>
	public void AddTimeOfRelax() {
        m_addTime = (int) (PlayerPrefs.GetFloat("RestUpgrade") * 60f);
		StartCoroutine(AddTimeForRest());
		StartCoroutine(RestOfRelaxTime());
    }

	/// <summary>
	/// Shortens each rest step from 0.25 s to RestGift: 0.075 s, or 0.025 s with the gift. AddTimeForRest
	/// rereads SpeedRelax every step, so the change takes effect in the middle of a rest.
	/// </summary>
	public void SpeedRelaxTime() {
        PlayerPrefs.SetFloat("SpeedRelax", PlayerPrefs.GetFloat("RestGift"));

        // Resets EnergeticDrinkCount, the count IfTirednessPanelActive compares with 4.
        PlayerPrefs.SetInt("EnergeticDrinkCount", 0);

		PlayerPrefs.SetFloat("VideoRestTimeSpeed", PlayerPrefs.GetFloat("RestGift"));
		PlayerPrefs.SetFloat("RentRestTimeSpeed", PlayerPrefs.GetFloat("RestGift"));
    }

	public void TimePanelParentUp() {
        timePanel.transform.SetParent(timePanelUp.transform);
	}

	public void TimePanelParentDown() {
        timePanel.transform.SetParent(timePanelDown.transform);
	}

	/// <summary>
	/// Restores a rest that was in progress when the game was saved. It forces SpeedRelax back to
	/// 0.25, so an earlier speed-up does not carry over. The energy button shows for counts 0 to 3,
	/// and from 4 on the zombie panel replaces it.
	/// </summary>
	void IfTirednessPanelActive() {	
		if (PlayerPrefs.GetInt("TirednessPanel") == 1) {
			PlayerPrefs.SetFloat("SpeedRelax", 0.25f);

            relaxTimeText.text = string.Empty;
            tirednessPanel.SetActive(true);
			sleepButton.SetActive(true);
			if (PlayerPrefs.GetInt("EnergeticDrinkCount") < 4) {
				energyButton.SetActive(true);
                zombiePanel.SetActive(false);
            } else {
				energyButton.SetActive(false);
				zombiePanel.SetActive(true);
			}
			eText.text = PlayerPrefs.GetInt("EnergeticSize").ToString("0");
            TimePanelParentUp();
			AddTimeOfRelax();
        }
	}

	/// <summary>
	/// StopTimer runs before the first yield, but Timer reads the flag before its own wait, so it
	/// may tick one more minute before stopping. This loop has no rating, GoldCost or events.
	/// Whether m_addTime reaches 0 or StopRelaxTimer turns 1, the rest counts as finished.
	/// </summary>
	IEnumerator AddTimeForRest() {
		StopTimer();

        yield return new WaitForSeconds(1f);

        m_stopRelaxTime = PlayerPrefs.GetInt("StopRelaxTimer");
        while (m_addTime > 0 && m_stopRelaxTime == 0) {
			m_addTime--;
            m_minutes++;
            if (m_minutes == 60) {
                m_minutes = 0;
                m_hours++;
            }
            if (m_hours == 24) {
                m_hours = 0;
                m_days++;
                day.text = m_days.ToString();
                m_restDays--;
                restDay.text = m_restDays.ToString();
            }

            PlayerPrefs.SetInt("Minute", m_minutes);
            PlayerPrefs.SetInt("Hour", m_hours);
            PlayerPrefs.SetInt("Day", m_days);
            PlayerPrefs.SetInt("RestDay", m_restDays);

            time.text = m_hours.ToString("00") + ":" + m_minutes.ToString("00");

			// Reread every step, so StopRelaxTimer and SpeedRelaxTime take effect mid-rest.
			m_stopRelaxTime = PlayerPrefs.GetInt("StopRelaxTimer");
			m_speedRelax = PlayerPrefs.GetFloat("SpeedRelax");
			yield return new WaitForSeconds(m_speedRelax);
		}
        // Must be cleared before the new Timer starts, or it would exit at once. If days remaining
        // reached 0 during the rest, the new Timer skips its loop and shows the loser panel.
        PlayerPrefs.SetInt("StopTimer", 0);
		PlayerPrefs.SetInt("StopRelaxTimer", 0);

		PlayerPrefs.SetFloat("Tiredness", 0f);

        energyButton.SetActive(false);
        zombiePanel.SetActive(false);
        sleepButton.SetActive(false);
        relaxTimeText.text = string.Empty;
        tirednessPanel.SetActive(false);
		PlayerPrefs.SetInt("TirednessPanel", 0);

		PlayerPrefs.SetFloat("SpeedRelax", 0.25f);

		PlayerPrefs.SetFloat("VideoRestTimeSpeed", 0.25f);
		PlayerPrefs.SetFloat("RentRestTimeSpeed", 0.25f);

		TimePanelParentDown();
		StartCoroutine(Timer());
	}

	/// <summary>
	/// Shows remaining rest as hours and minutes: 125 gives "2.05". It polls at the same SpeedRelax
	/// interval and stops only when m_addTime reaches 0.
	/// </summary>
	IEnumerator RestOfRelaxTime() {
		yield return new WaitForSeconds(1f);
		while (m_addTime > 0) {
			int h = m_addTime / 60;
			int m = m_addTime % 60;

			relaxTimeText.text = h.ToString() + "." + m.ToString("00");

			m_speedRelax = PlayerPrefs.GetFloat("SpeedRelax");
			yield return new WaitForSeconds(m_speedRelax);
		}
	}

	IEnumerator Timer () {
        m_stop = PlayerPrefs.GetInt("StopTimer");
        while (m_restDays > 0 && m_stop == 0) {
            m_minutes++;
            if (m_minutes == 60) {
                m_minutes = 0;
                m_hours++;
                // The rating rises once per game hour, on each hour rollover.
                RatingMinutePlus();
            }
            if (m_hours == 24) {
                m_hours = 0;
                m_days++;
                day.text = m_days.ToString();
                m_restDays--;
                restDay.text = m_restDays.ToString();

                // Random.Range with ints excludes the upper bound, giving 33 to 45 once per game
                // day.
                PlayerPrefs.SetInt("GoldCost", Random.Range(33, 46));
            }

            PlayerPrefs.SetInt("Minute", m_minutes);
            PlayerPrefs.SetInt("Hour", m_hours);
            PlayerPrefs.SetInt("Day", m_days);
            PlayerPrefs.SetInt("RestDay", m_restDays);

            time.text = m_hours.ToString("00") + ":" + m_minutes.ToString("00");

			m_stop = PlayerPrefs.GetInt("StopTimer");

            // Fires once on the matching day after 05:00, then the key is deleted. Because days
            // only increase, a day already passed never triggers.
            if (PlayerPrefs.HasKey("NoWashEventDay") && m_days == PlayerPrefs.GetInt("NoWashEventDay") && m_hours > 5) {
                TimePanelParentDown();
                nowashPanel.SetActive(true);
                PlayerPrefs.DeleteKey("NoWashEventDay");
            }

			JoeGo();
			JoeGoBack();

            yield return new WaitForSeconds(0.25f);
        }
        // A loop ended by StopTimer with days left skips this. LoserPanel is saved so Start
        // reopens the panel after a reload.
        if (m_restDays <= 0) {
            TimePanelParentUp();
            loserPanel.SetActive(true);
            PlayerPrefs.SetString("LoserAimExitButton", "On");
            PlayerPrefs.SetString("LoserPanel", "On");
        }
    }

	public void JoeGo() {
		// The theft can happen only once, since this class never deletes "Theft". It requires
		// AimCount 4, Digger "On", at least 100 gold and an hour past 6.
		if (!PlayerPrefs.HasKey("Theft") && PlayerPrefs.GetInt("AimCount") == 4 && PlayerPrefs.GetString("Digger") == "On"
			&& PlayerPrefs.GetFloat("Gold") >= 100f && m_hours > 6) {
            PlayerPrefs.SetString("Digger", "Off");
            JoeGoPanel.SetActive(true);
            // All current gold moves into JoeGold and Gold drops to 0.
            PlayerPrefs.SetFloat("JoeGold", PlayerPrefs.GetFloat("Gold"));
            PlayerPrefs.SetFloat("Gold", 0f);
            PlayerPrefs.SetString("Theft", "Yes");
            PlayerPrefs.SetString("JoeGoAway", "Yes");
        }
	}

	public void JoeGoBack() {
        // After a theft, once gold is back to at least 50, shows the return panel a single time by
        // flipping JoeGoAway to "No".
        if (PlayerPrefs.GetString("JoeGoAway") == "Yes" && PlayerPrefs.GetFloat("Gold") >= 50f && m_hours > 6) {
            TimePanelParentDown();
            JoeGoBackPanel.SetActive(true);
            PlayerPrefs.SetString("JoeGoAway", "No");
        }
	}

	public void JoeReturnGold() {
        TimePanelParentDown();
        // JoeGold is deleted afterwards, so a later call adds no gold.
        PlayerPrefs.SetFloat("Gold", PlayerPrefs.GetFloat("Gold") + PlayerPrefs.GetFloat("JoeGold"));
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") + 100f);
        PlayerPrefs.DeleteKey("JoeGold");
    }

	/// <summary>
	/// Counts actions and opens the crash panel once the count reaches NextCrashDay, the hour is 12
	/// or later and CrashTextNumber is under 8. The threshold then grows by 120 (300, 420, 540...)
	/// and the count restarts. Hour comes from PlayerPrefs, which Timer updates every tick.
	/// </summary>
	public void CrashDay() {
		PlayerPrefs.SetInt("ActionsForCrashDay", PlayerPrefs.GetInt("ActionsForCrashDay") + 1);
		if (PlayerPrefs.GetInt("ActionsForCrashDay") >= PlayerPrefs.GetInt("NextCrashDay") 
			&& PlayerPrefs.GetInt("Hour") >= 12 && PlayerPrefs.GetInt("CrashTextNumber") < 8) {
			PlayerPrefs.SetInt("ActionsForCrashDay", 0);
            PlayerPrefs.SetInt("NextCrashDay", PlayerPrefs.GetInt("NextCrashDay") + 120);
            m_rand.CrashPanelActive();
        }
	}

    public void RatingMinutePlus() {
        PlayerPrefs.SetFloat("Rating", PlayerPrefs.GetFloat("Rating") + PlayerPrefs.GetFloat("RatingUpgrade"));
        // Keeps the cached field in step with the stored value that Start reads.
        rating = PlayerPrefs.GetFloat("Rating");
        ratingSizeText.text = rating.ToString("00000.00");
    }
}
