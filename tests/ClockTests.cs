/*
 * Season1 tests of the clock and the events it drives: game minutes, the day change and gold
 * price, the end of the season, tiredness and rest, crashes, the no-wash event and Joe's theft.
 * Each test loads the scene with given PlayerPrefs, drives it with Do, Wait and Host.Execute, and
 * checks the prefs and what is shown. Outside rest, SpeedRelax is 0.25 seconds a game minute, so
 * 15 s is one game hour.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClockTests : SceneTest
{
    static int GameMinutes()
    {
        // Counts minutes from day 0, so a difference stays right across midnight.
        return (I("Day") * 24 + I("Hour")) * 60 + I("Minute");
    }

    [Fact]
    public void TheClockCountsGameMinutesAndRatingGrowsEachHour()
    {
        Load("Season1");
        Assert.Equal("06:01", Txt("Clock.time"));
        // 15 s at 0.25 s a game minute is 60 game minutes, enough to reach hour 7 from 06:01.
        Wait(15f);
        Assert.Equal(7, I("Hour"));
        Assert.Equal(0.1f, F("Rating"), 4);
        Assert.Equal("00000.10", Txt("Clock.ratingSizeText"));
    }

    [Fact]
    public void EachDayTheGoldPriceIsSetFrom33To45()
    {
        HashSet<int> prices = new HashSet<int>();
        for (int i = 0; i < 60; i++)
        {
            // GoldCost starts at 0, so each reading proves a fresh price; 0.3 s is one game
            // minute, enough to pass midnight.
            Load("Season1", "Day", 1, "RestDay", 210, "Hour", 23, "Minute", 59, "GoldCost", 0);
            Wait(0.3f);
            Assert.Equal(2, I("Day"));
            Assert.Equal(209, I("RestDay"));
            prices.Add(I("GoldCost"));
        }
        Assert.All(prices, price => Assert.InRange(price, 33, 45));
        // More than five different prices in 60 days shows the price is drawn, not fixed.
        Assert.True(prices.Count > 5);
    }

    [Fact]
    public void TheLoserPanelShowsWhenNoDaysAreLeftAndAfterAReload()
    {
        Load("Season1", "RestDay", 1, "Hour", 23, "Minute", 59);
        Wait(0.6f);
        Assert.True(Shown("Clock.loserPanel"));
        Assert.Equal("On", PlayerPrefs.GetString("LoserPanel"));
        // The reload must print the panel's shown line, so the panel is restored from the stored
        // "On".
        Assert.Contains("shown: Clock.loserPanel", Printed(() => Load("Season1")));
    }

    [Fact]
    public void TirednessOpensTheRestPanelAndSleepEndsItFaster()
    {
        Load("Season1", "Tiredness", 29.99f);
        // The exp toggle is on before the click so that the click tires past the limit from 29.99.
        Do("Click.exp on", "Click.OnClick");
        Assert.Equal(1, I("TirednessPanel"));
        Assert.True(Shown("Click.tirednessPanel"));
        Assert.False(Shown("Click.sleepButton"));
        Wait(1.1f);
        Assert.True(Shown("Click.sleepButton"));
        Assert.True(Shown("Click.energyButton"));
        // The panel opens once: another tiring action leaves it as it is.
        Do("Click.OnClick");
        Assert.True(Shown("Click.sleepButton"));
        Do("Clock.SpeedRelaxTime");
        Assert.Equal(0.075f, F("SpeedRelax"));
        // 36.5 s at 0.075 s a game minute is at most about 487 game minutes, roughly eight hours
        // after the morning start.
        Wait(36.5f);
        Assert.Equal(0f, F("Tiredness"));
        Assert.False(Shown("Click.tirednessPanel"));
        Assert.Equal(0, I("TirednessPanel"));
        Assert.Equal(0.25f, F("SpeedRelax"));
        Assert.Equal(14, I("Hour"));
    }

    [Fact]
    public void TheRestGiftMakesSleepRunAt0025SecondsAGameMinute()
    {
        Load("Season1", "Tiredness", 29.99f);
        Do("GiftUpgrade.RestUpgrade 3", "Click.exp on", "Click.OnClick");
        // The sleep button appears only after about a second, so the first attempt is refused with
        // nothing changed.
        Assert.Equal("can't press: Click.sleepButton", Host.Execute("Clock.SpeedRelaxTime"));
        Wait(1.1f);
        Do("Clock.SpeedRelaxTime");
        Assert.Equal(0.025f, F("SpeedRelax"));
        Assert.Equal(0.025f, F("VideoRestTimeSpeed"));
        Wait(0.4f);
        int start = GameMinutes();
        Wait(2.5f);
        // 2.5 s at 0.025 s a game minute is 100 game minutes; one minute either way is allowed for
        // frame timing.
        Assert.InRange(GameMinutes() - start, 99, 101);
    }

    [Fact]
    public void AnEnergyDrinkEndsTheRestAndTheFourthShowsTheZombiePanel()
    {
        Load("Season1", "Tiredness", 29.99f);
        Do("Click.exp on", "Click.OnClick");
        Wait(1.1f);
        Do("GiftUpgrade.EnergeticDrink");
        // The drink takes one from the five the sponsor test sees at load.
        Assert.Equal(4, I("EnergeticSize"));
        Assert.Equal(1, I("EnergeticDrinkCount"));
        Wait(0.5f);
        Assert.Equal(0f, F("Tiredness"));
        Assert.False(Shown("Click.tirednessPanel"));

        // With four drinks already taken, the rest ends in the zombie panel instead, and the
        // energy button stays unpressable.
        Load("Season1", "Tiredness", 29.99f, "EnergeticDrinkCount", 4);
        Do("Click.exp on", "Click.OnClick");
        Wait(1.1f);
        Assert.True(Shown("Click.zombiePanel"));
        Assert.Equal("can't press: Click.energyButton", Host.Execute("GiftUpgrade.EnergeticDrink"));
    }

    [Fact]
    public void AReloadDuringRestReopensThePanelAtNormalSpeed()
    {
        Load("Season1", "TirednessPanel", 1, "SpeedRelax", 0.075f);
        Assert.True(Shown("Click.tirednessPanel"));
        Assert.True(Shown("Click.sleepButton"));
        // The stored 0.075 is not kept: a reload rests at the normal 0.25.
        Assert.Equal(0.25f, F("SpeedRelax"));
    }

    [Fact]
    public void ACrashFromNoonShowsTheNextStoryAndTheSponsorClosesIt()
    {
        Load("Season1", "Hour", 12, "ActionsForCrashDay", 299);
        Do("Clock.CrashDay");
        Assert.True(Shown("Rand.crashPanel"));
        Assert.True(Obj("StoryLang.crash[0]").GetComponent<Text>().enabled);
        Assert.False(Obj("StoryLang.crash[1]").GetComponent<Text>().enabled);
        Assert.Equal(1, I("CrashTextNumber"));
        Assert.Equal(420, I("NextCrashDay"));
        Do("AdsBonus.GetAdsBonus 6");
        Wait(0.05f);
        Assert.False(Shown("Rand.crashPanel"));
    }

    [Fact]
    public void ACrashWaitsForNoonAndClosesByItselfAfterItsTime()
    {
        Load("Season1", "Hour", 11, "Minute", 0, "ActionsForCrashDay", 299);
        Do("Clock.CrashDay");
        Assert.False(Shown("Rand.crashPanel"));
        // 15 s is 60 game minutes, which brings 11:00 to noon, when the crash may start.
        Wait(15f);
        Do("Clock.CrashDay");
        Assert.True(Shown("Rand.crashPanel"));
        Wait(29.9f);
        Assert.True(Shown("Rand.crashPanel"));
        // Shown at 29.9 s and gone by 30.1 s, so the crash lasts 30 seconds.
        Wait(0.2f);
        Assert.False(Shown("Rand.crashPanel"));
    }

    [Fact]
    public void TheNoWashEventShowsTheNextDayFromSixAndPanBonusReturnResetsThePans()
    {
        Load("Season1", "Day", 1, "Hour", 23, "Minute", 58, "Money", 100f);
        Do("Aims.StartNoWashEvent", "WPUpgrade.PanUpgrade 4", "WPUpgrade.MinGoldUpgrade 5", "WPUpgrade.PanVolUpgrade 3");
        // 89 s is 356 game minutes, from 23:58 to 05:54 on the next day; the next 1.5 s reaches
        // 06:00.
        Wait(89f);
        Assert.False(Shown("Clock.nowashPanel"));
        Wait(1.5f);
        Assert.True(Shown("Clock.nowashPanel"));
        Assert.False(PlayerPrefs.HasKey("NoWashEventDay"));
        Do("WPUpgrade.PanBonusReturn");
        Assert.False(Shown("Clock.nowashPanel"));
        Assert.Equal(0f, F("PanUpgrade"), 5);
        Assert.Equal(0, I("MinGold"));
        Assert.Equal(1f, F("PanVolUpgrade"));
        // Returning the bonus also marks the fifth pan item as 1 again.
        Assert.Equal(1, I("PanItem" + Script<WPUpgrade>().panItem[4]));
    }

    [Fact]
    public void JoeTakesTheGoldAndBringsItBack()
    {
        Load("Season1", "AimCount", 4, "Digger", "On", "Gold", 100f, "Hour", 7);
        // Set after the load, so the rehiring sequence below starts from the staff item at 0.
        PlayerPrefs.SetInt("StaffItem" + Script<Staff>().staffItem[0], 0);
        Assert.True(Shown("Clock.JoeGoPanel"));
        Do("close Clock.JoeGoPanel");
        Assert.Equal(0f, F("Gold"));
        Assert.Equal(100f, F("JoeGold"));
        Assert.Equal("Off", PlayerPrefs.GetString("Digger"));
        // Gold mined while Joe is away; his return must add his 100 to it.
        PlayerPrefs.SetFloat("Gold", 50f);
        Wait(0.3f);
        Assert.True(Shown("Clock.JoeGoBackPanel"));
        Do("Clock.JoeReturnGold");
        Assert.False(Shown("Clock.JoeGoBackPanel"));
        Assert.Equal(150f, F("Gold"));
        Assert.Equal(100f, F("Money"));
        Do("Staff.IsStaffItemActive", "Staff.IsWorkerEnable", "Staff.IsMoneyEnoughForStaffBuy", "Staff.GetDigger 0");
        Assert.Equal("On", PlayerPrefs.GetString("Digger"));
    }

    [Fact]
    public void JoeStaysBeforeTheFourthGoalAndBefore0700()
    {
        Load("Season1", "AimCount", 3, "Digger", "On", "Gold", 100f, "Hour", 7);
        Assert.False(PlayerPrefs.HasKey("Theft"));
        // Prefs are cleared between loads so nothing carries over from the previous case.
        PlayerPrefs.DeleteAll();
        Load("Season1", "AimCount", 4, "Digger", "On", "Gold", 100f, "Hour", 6);
        Assert.False(PlayerPrefs.HasKey("Theft"));
        PlayerPrefs.DeleteAll();
        Load("Season1", "AimCount", 4, "Digger", "On", "Gold", 99f, "Hour", 7);
        Assert.False(PlayerPrefs.HasKey("Theft"));
    }
}
