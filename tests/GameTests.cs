/*
 * Season1 tests of hiring and paying Joe, goals, recorded videos and likes, rating requirements,
 * the progress indicator, sponsor bonuses, story pages, the clicker's layout and a save that
 * survives a restart. Each test loads the scene with given PlayerPrefs, presses or calls through
 * Do and Host.Execute, waits with Wait, and checks the prefs and the screen.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void JoeDigsByHimselfOnceHired()
    {
        Load("Season1", "Money", 150f, "AimCount", 2);
        Do("Staff.IsWorkerEnable", "Staff.PriceText", "Staff.IsMoneyEnoughForStaffBuy");
        // At AimCount 2 the staff button can't be pressed even with enough money.
        Assert.Equal("can't press: Staff.staffBuyButton[0]", Host.Execute("Staff.GetDigger 0"));
        PlayerPrefs.SetInt("AimCount", 3);
        Do("Staff.IsWorkerEnable", "Staff.GetDigger 0");
        Assert.True(Shown("Staff.pricePanel[0]"));
        Assert.Equal("On", PlayerPrefs.GetString("Digger"));
        Assert.Equal(8, I("NextPay"));
        // 150 − 50: hiring costs 100.
        Assert.Equal(50f, F("Money"));
        Wait(2.5f);
        Assert.Equal(2f, F("TankPerc"), 4);
        // Digging moves 2 percent into the tank and takes 2 × 0.0001 from the earth in 2.5 s.
        Assert.Equal(50f - 2 * 0.0001f, F("Earth"), 4);
    }

    [Fact]
    public void OnPayDayJoeIsPaidOrLeaves()
    {
        Load("Season1", "Money", 230f, "AimCount", 3);
        Do("Staff.IsWorkerEnable", "Staff.GetDigger 0");
        PlayerPrefs.SetInt("NextPay", 1);
        Wait(0.05f);
        // 230 − 100 to hire − 100 pay leaves 30, and the next pay day is again 8 days off.
        Assert.Equal(30f, F("Money"));
        Assert.Equal(8, I("NextPay"));
        PlayerPrefs.SetInt("NextPay", 1);
        Wait(0.05f);
        // With 30 left, the 100 pay can't be met, so Joe leaves, his staff item is offered again
        // and the money is untouched.
        Assert.Equal("Off", PlayerPrefs.GetString("Digger"));
        Assert.True(Shown("Staff.diggerPanel"));
        Assert.Equal(1, I("StaffItem" + Script<Staff>().staffItem[0]));
        Assert.Equal(30f, F("Money"));
        Do("close Staff.diggerPanel");
        Assert.False(Shown("Staff.diggerPanel"));
        PlayerPrefs.SetFloat("Money", 100f);
        Do("Staff.IsStaffItemActive", "Staff.IsMoneyEnoughForStaffBuy", "Staff.GetDigger 0");
        Assert.Equal("On", PlayerPrefs.GetString("Digger"));
    }

    [Fact]
    public void GoalsCostGoldAndLikesAndTheLastOneOpensTheNextSeason()
    {
        Load("Season1", "Gold", 9.5f, "Likes", 500);
        Do("Aims.IsAimItemActive", "Aims.IsGoldEnoughForAimBuy");
        // At 9.5 gold the third goal's button is not interactable, and the sixth goal stays hidden
        // outside the rent event.
        Assert.False(Interactable("Aims.aimGetButton[2]"));
        Assert.False(Shown("Aims.aimItem[5]"));
        Do("Aims.AimCompleted 1");
        Assert.Equal("can't press: Aims.aimGetButton[0]", Host.Execute("Aims.AimCompleted 0"));
        PlayerPrefs.SetFloat("Gold", 500f);
        PlayerPrefs.SetInt("Likes", 10000);
        Do("Aims.IsGoldEnoughForAimBuy", "Aims.AimCompleted 0", "Aims.AimCompleted 2");
        Wait(1.1f);
        Assert.True(Shown("Aims.threeAimsPanel"));
        Assert.False(Shown("Aims.aimItem[0]"));
        Do("Aims.AimCompleted 3", "Aims.AimCompleted 4");
        Wait(1.1f);
        Assert.Equal(5, I("AimCount"));
        // Goals 0, 2, 3 and 4 took 500 − 109 = 391 gold and 10000 − 1250 = 8750 likes in all.
        Assert.Equal(109f, F("Gold"));
        Assert.Equal(1250, I("Likes"));
        Assert.True(Shown("Aims.nextSeasonPanel"));
        Assert.Same(Script<Music>().tracks[2], Script<Music>().audioSource.clip);
        Load("Season1");
        // The next-season panel comes back on reload, so it is kept in the prefs.
        Assert.True(Shown("Aims.nextSeasonPanel"));
    }

    [Fact]
    public void TheRentEventAddsTheSixthGoalAndTheLoserMenuSwapsItsExit()
    {
        Load("Season1", "LoserAimExitButton", "On");
        Do("Aims.MoneyForRent", "Aims.LoserAimMenu");
        Assert.Equal(1, I("ShowLastAim"));
        Assert.True(Shown("Aims.aimItem[5]"));
        Assert.True(Shown("Aims.rentPanel"));
        // With LoserAimExitButton "On", the loser exit replaces the normal one.
        Assert.True(Shown("Aims.loserExitButton"));
        Assert.False(Shown("Aims.normalExitButton"));
    }

    [Fact]
    public void AFinishedLassoVideoWinsLikesWhenTheRatingIsHighEnough()
    {
        Load("Season1", "Money", 100f, "VideoNeedTime", 0, "Rating", 20f);
        Do("LikesUpgrade.LassoActive 1");
        Assert.False(Interactable("LikesGet.getLikesButton[0]"));
        Wait(14.9f);
        // The likes button becomes pressable once the lasso video is done, within 14.9 s here.
        Assert.True(Interactable("LikesGet.getLikesButton[0]"));
        Do("LikesGet.GetLikes 0");
        Assert.InRange(I("Likes"), 1, 10);
        Assert.Equal(I("Likes").ToString(), Txt("LikesGet.likesText[0]"));
        // The same likes count appears plain in the video row and as "00000.00" on the clicker
        // screen.
        Assert.Equal(I("Likes").ToString("00000.00"), Txt("Click.likesText"));
        Assert.False(Interactable("LikesGet.getLikesButton[0]"));
        Assert.Equal(58, I("LassoVideoMinutes"));
    }

    [Fact]
    public void AVideoStopsWhenItsRentalEndsAndTheNextRentalRecordsOn()
    {
        Load("Season1", "Money", 100f, "RentTime", 0, "VideoNeedTime", 1, "Rating", 50f);
        Do("LikesUpgrade.ShootingActive 3");
        Wait(30f);
        Assert.Equal(0, I("ShootingActive"));
        Assert.True(Shown("LikesGet.inactivePanel[1]"));
        Assert.False(Shown("LikesGet.videoPanel[1]"));
        // The countdown stays where the rental ended, 00:59.
        Assert.Equal("00:59", Txt("LikesGet.videoRestTime[1]"));
        // Called directly, past Host's button check, to show the game itself grants nothing for a
        // stopped video.
        Script<LikesGet>().GetLikes(1);
        Assert.Equal(0, I("Likes"));
        Do("LikesUpgrade.ShootingActive 3");
        // A new rental resumes the countdown from where it stopped instead of restarting it.
        Assert.Equal("00:58", Txt("LikesGet.videoRestTime[1]"));
        Assert.True(Shown("LikesGet.videoPanel[1]"));
    }

    [Fact]
    public void BelowTheNeededRatingNoLikesAreWon()
    {
        Load("Season1", "Money", 100f, "VideoNeedTime", 0, "Rating", 5f);
        Do("LikesUpgrade.LassoActive 1");
        Wait(15f);
        // At rating 5 the finished video can't be cashed in, and the button stays off.
        Assert.Equal("can't press: LikesGet.getLikesButton[0]", Host.Execute("LikesGet.GetLikes 0"));
        Assert.Equal(0, I("Likes"));
        Assert.False(Interactable("LikesGet.getLikesButton[0]"));
    }

    [Fact]
    public void EachRatingRequirementsPurchaseTakesFivePointsOffDownToZero()
    {
        Load("Season1", "ExpBonusNumber17", 3);
        Assert.Equal("0", Txt("LikesGet.needRatingText[0]"));
        Assert.Equal("35", Txt("LikesGet.needRatingText[2]"));
        Assert.True(Shown("LikesGet.inactivePanel[0]"));
        // While no video records, the inactive panel stands in for the video panel.
        Assert.False(Shown("LikesGet.videoPanel[0]"));
    }

    [Fact]
    public void AVideoBeingRecordedResumesAfterARestart()
    {
        Load("Season1", "LassoActive", 1, "LassoVideoHoures", 2, "LassoVideoMinutes", 10);
        Assert.Equal("02:09", Txt("LikesGet.videoRestTime[0]"));
        Assert.True(Shown("LikesGet.videoPanel[0]"));
    }

    [Fact]
    public void ProgressShowsTheUpgradesOnTheIndicatorScale()
    {
        Load("Season1", "DigUpgrade", 0.012f, "MinGold", 10, "RestUpgrade", 7f);
        Do("Indicator.IndicatorsNew");
        Assert.Equal("4", Txt("Indicator.text_1"));
        Assert.Equal("6", Txt("Indicator.text_7"));
        Assert.Equal("20", Txt("Indicator.text_10"));
    }

    [Fact]
    public void ASponsorVideoGrantsItsBonusOnALaterFrame()
    {
        Load("Season1");
        Do("AdsBonus.GetAdsBonus 7");
        Assert.Equal(7, I("AdsBonusNumber"));
        // The bonus lands a frame later: EnergeticSize is still 5 right after the call.
        Assert.Equal(5, I("EnergeticSize"));
        Wait(0.05f);
        Assert.Equal(7, I("EnergeticSize"));
        Assert.Equal(1, I("StopRelaxTimer"));
        // Once granted, AdsBonusNumber goes back to 0.
        Assert.Equal(0, I("AdsBonusNumber"));
        Do("AdsBonus.GetAdsBonus 2");
        Wait(3f);
        Assert.Equal(26f, F("Exp"));
        Assert.True(Interactable("AdsBonus.getAdsButtom"));
    }

    [Fact]
    public void AClosedStoryPageStaysClosed()
    {
        Load("Season1");
        Assert.True(Shown("StoryPanel.storyPanel[0]"));
        Do("StoryPanel.CloseStoryPanel 0");
        Assert.False(Shown("StoryPanel.storyPanel[0]"));
        // The closed page is stored as "Off", which the reload honours while showing the next
        // page.
        Assert.Equal("Off", PlayerPrefs.GetString("StoryText0"));
        Load("Season1");
        Assert.False(Shown("StoryPanel.storyPanel[0]"));
        Assert.True(Shown("StoryPanel.storyPanel[1]"));
    }

    [Fact]
    public void TheClickerChangesLayoutAndTheTextsRefresh()
    {
        Load("Season1");
        // The large layout is read from the printed changes, in Screen's place-line format.
        Assert.Contains("Click.clicker: at (0, 210), size (600, 330)", Printed(() => Do("Click.ClickerLarge")));
        RectTransform clicker = Obj("Click.clicker").GetComponent<RectTransform>();
        Do("Click.ClickerNormal");
        Assert.Equal(310f, clicker.anchoredPosition.y);
        Assert.Equal(150f, clicker.sizeDelta.y);
        PlayerPrefs.SetFloat("Money", 5f);
        PlayerPrefs.SetFloat("Rating", 2f);
        Do("Click.MoneyTextUpdate", "Click.RatingTextUpdate");
        Assert.Equal("00005.00", Txt("Click.moneyText"));
        Assert.Equal("00002.00", Txt("Click.ratingText"));
    }

    [Fact]
    public void ASavedGameResumesInTheNextRun()
    {
        string file = Path.GetTempFileName();
        try
        {
            // "{}" starts the save file with no prefs at all.
            File.WriteAllText(file, "{}");
            PlayerPrefs.FilePath = file;
            Load("Season1");
            Do("Click.OnClick");
            Wait(4.1f);
            PlayerPrefs.Save();
            // Reset starts the engine fresh, so the path is set again for the reload to read the
            // same file.
            EngineLoop.Reset();
            PlayerPrefs.FilePath = file;
            Load("Season1");
            Assert.Equal("10.00", Txt("Click.tankText"));
            Assert.Equal("06:18", Txt("Clock.time"));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
