/*
 * Drives the Click work loop in Season1. A single OnClick starts whichever action the wash, tank,
 * sale or exp toggle selects, and Wait advances time until the action finishes. The tests check
 * Earth, TankPerc, Gold, Tiredness and Exp afterwards. Gold found while panning varies, so it is
 * asserted as a range: 20 to 59 hundred-thousandths per checkpoint.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorkTests : SceneTest
{
    /// <summary>
    /// Reads the Toggle state of the named object, to tell which action is selected.
    /// </summary>
    static bool IsOn(string name)
    {
        return Obj(name).GetComponent<Toggle>().isOn;
    }

    [Fact]
    public void DigFillsTheTankOverItsStepsThenGivesExperienceAndTiredness()
    {
        Load("Season1");
        // A dig takes 0.001 from Earth's 50 at once. It refuses a second click while running and
        // finishes within 4.1 seconds with TankPerc 10, Exp 0.02 and Tiredness 1.02.
        Do("Click.OnClick");
        Assert.Equal(49.999f, F("Earth"), 3);
        Assert.Equal("1.00", Txt("Click.tankText"));
        Assert.True(Shown("Click.affirmationPanel"));
        Assert.Equal("can't press: Click.clicker", Host.Execute("Click.OnClick"));
        Wait(4.1f);
        Assert.Equal(10f, F("TankPerc"), 3);
        Assert.Equal(0.02f, F("Exp"), 4);
        Assert.Equal(1.02f, F("Tiredness"), 4);
        Assert.Equal(1, I("ActionsForCrashDay"));
        Assert.False(Shown("Click.affirmationPanel"));
    }

    [Fact]
    public void TheDigGiftHalvesTheDigTime()
    {
        Load("Season1");
        Do("Click.OnClick");
        // Halfway through a dig the tank label reads "6.00". With the dig gift, a full dig fits
        // into 2.1 seconds and TankPerc reaches 20.
        Wait(2.1f);
        Assert.Equal("6.00", Txt("Click.tankText"));
        Wait(2f);
        Do("GiftUpgrade.DigUpgrade 0", "Click.OnClick");
        Wait(2.1f);
        Assert.Equal(20f, F("TankPerc"), 3);
    }

    [Fact]
    public void TheWorkGiftHalvesTheTiredness()
    {
        Load("Season1");
        Do("Click.OnClick");
        Wait(4.1f);
        Assert.Equal(1.02f, F("Tiredness"), 4);
        // A plain dig adds 1.02 tiredness. With the endurance gift the second dig adds 0.51,
        // giving 1.53.
        Do("GiftUpgrade.EnduranceUpgrade 2", "Click.OnClick");
        Wait(4.1f);
        Assert.Equal(1.53f, F("Tiredness"), 4);
    }

    [Fact]
    public void AFullTankSwitchesToPanningOnlyWithDigAutoPan()
    {
        // A full tank keeps the tank toggle on unless DigAutoPan is 1. With DigAutoPan, the click
        // switches to wash and Earth stays 50.
        Load("Season1", "TankPerc", 100f);
        Do("Click.OnClick");
        Assert.True(IsOn("Click.tank"));
        Load("Season1", "DigAutoPan", 1);
        Do("Click.OnClick");
        Assert.True(IsOn("Click.wash"));
        Assert.False(IsOn("Click.tank"));
        Assert.Equal(50f, F("Earth"));
    }

    [Fact]
    public void PanEmptiesOnePanAndRollsGoldAtTheCheckpoints()
    {
        // Ten percent of tank is one pan of ten checkpoints, so Gold falls between 10 × 20 /
        // 100000 = 0.002 and 10 × 59 / 100000 = 0.0059. PanProcess still reads "On" at 14.9
        // seconds.
        Load("Season1", "TankPerc", 10f, "NuggetMax", int.MaxValue);
        Do("Click.wash on", "Click.OnClick");
        Assert.Equal(0f, F("TankPerc"));
        Wait(14.9f);
        Assert.Equal("On", PlayerPrefs.GetString("PanProcess"));
        Wait(0.2f);
        Assert.InRange(F("Gold"), 10 * 20 / 100000f, 10 * 59 / 100000f);
        Assert.Equal(F("Gold"), F("AllGold"));
        Assert.Equal("0.00", Txt("Click.panText"));
        Assert.Equal(1.02f, F("Tiredness"), 4);
    }

    [Fact]
    public void APanAtFiftyPercentCanFindALargeNugget()
    {
        // With NuggetMax 2, gold at the halfway point lands between 1 and 3.01. The nugget panel
        // opens, and the gold label uses the "000.0000" format.
        Load("Season1", "TankPerc", 10f, "NuggetMax", 2, "DoubleNuggetMax", 2);
        Do("Click.wash on", "Click.OnClick");
        Wait(7.5f);
        Assert.InRange(F("Gold"), 1f, 3.01f);
        Assert.True(Shown("Rand.nuggetPanel"));
        Do("close Rand.nuggetPanel");
        Assert.False(Shown("Rand.nuggetPanel"));
        Assert.Equal(F("Gold").ToString("000.0000"), Txt("Click.goldText"));
    }

    [Fact]
    public void ThePanGiftHalvesThePanTime()
    {
        // With the pan gift, the pan is finished ("Off") by 7.6 seconds, and only one pan's gold
        // is found from 20 percent.
        Load("Season1", "TankPerc", 20f, "NuggetMax", int.MaxValue);
        Do("GiftUpgrade.PanUpgrade 1", "Click.wash on", "Click.OnClick");
        Wait(7.6f);
        Assert.Equal("Off", PlayerPrefs.GetString("PanProcess"));
        Assert.InRange(F("Gold"), 10 * 20 / 100000f, 10 * 59 / 100000f);
    }

    [Fact]
    public void APartialPanIsRoundedDownToTenths()
    {
        Load("Season1", "TankPerc", 4.5f);
        Do("Click.wash on", "Click.OnClick");
        Assert.Equal(0f, F("TankPerc"));
        Wait(6.1f);
        // 40% left: three checkpoints, 30, 20 and 10.
        Assert.InRange(F("Gold"), 3 * 20 / 100000f, 3 * 59 / 100000f);

        // At 0.5 percent, fewer than one tenth remains. No gold is found, yet the tank empties and
        // tiredness still rises by 1.02.
        Load("Season1", "TankPerc", 0.5f, "Gold", 0f, "Tiredness", 0f);
        Do("Click.wash on", "Click.OnClick");
        Assert.Equal(0f, F("TankPerc"));
        Assert.Equal(0f, F("Gold"));
        Assert.Equal(1.02f, F("Tiredness"), 4);
    }

    [Fact]
    public void AnEmptyTankSwitchesToDiggingOnlyWithPanAutoDig()
    {
        // An empty tank keeps wash selected unless PanAutoDig is 1. With PanAutoDig, the click
        // switches to tank and digs.
        Load("Season1");
        Do("Click.wash on", "Click.OnClick");
        Assert.True(IsOn("Click.wash"));
        Load("Season1", "PanAutoDig", 1);
        Do("Click.wash on", "Click.OnClick");
        Assert.True(IsOn("Click.tank"));
        Assert.Equal(49.999f, F("Earth"), 3);
    }

    [Fact]
    public void SellTurnsTheSliderGramsIntoMoneyAtTheDaysPrice()
    {
        Load("Season1", "Gold", 1f);
        PlayerPrefs.SetInt("GoldCost", 42);
        // The slider at 0.5 sells half a gram at price 42, so Money becomes 0.5 × 42 = 21. The
        // slider is then reset to 0.
        Do("Click.GoldCost", "Click.Slider", "Click.slider 0.5", "Click.sale on", "Click.OnClick");
        Assert.Equal("42", Txt("Click.goldCostText"));
        Assert.Equal(21f, F("Money"));
        Assert.Equal(0.5f, F("Gold"));
        Assert.Equal("00021.00", Txt("Click.moneyText"));
        Assert.Equal(0f, Script<Click>().slider.value);
    }

    [Fact]
    public void StudyGivesExperienceAndALittleTiredness()
    {
        Load("Season1");
        // Study adds 0.02 to both Exp and Tiredness, and the Exp label shows "00000.02".
        Do("Click.exp on", "Click.OnClick");
        Assert.Equal(0.02f, F("Exp"), 4);
        Assert.Equal(0.02f, F("Tiredness"), 4);
        Assert.Equal("00000.02", Txt("Click.expText"));
    }

    [Fact]
    public void AffirmationsDuringADigRaiseTheLuckLevel()
    {
        Load("Season1");
        Do("Click.OnClick");
        // A hundred affirmations during one dig reach level 2, which sets NuggetMax to 50,
        // AffirmationAddSize to 0.04 and the label to "2 %".
        for (int i = 0; i < 100; i++) Do("Click.AffirmationClick");
        Assert.Equal(2, I("AffirmationLevel"));
        Assert.Equal(50, I("NuggetMax"));
        Assert.Equal("2 %", Txt("Click.affirmationNuggetMax"));
        Assert.True(Shown("Click.affirmationLevelPanel"));
        Assert.Equal(0.04f, F("AffirmationAddSize"));
    }

    [Fact]
    public void AffirmationLevelsLowerNuggetMaxThenDoubleNuggetMax()
    {
        // From level 41, the next level shows "10 % (max)" and leaves NuggetMax at 11. The
        // following level moves on to DoubleNuggetMax 40 ("2.5 %") and enables story text 1.
        Load("Season1", "AffirmationLevel", 41, "NuggetMax", 11);
        Do("Click.AffirmationAddLevel");
        Assert.Equal("10 % (max)", Txt("Click.affirmationNuggetMax"));
        Assert.Equal(11, I("NuggetMax"));
        Do("Click.AffirmationAddLevel");
        Assert.Equal("2.5 %", Txt("Click.affirmationNuggetMax"));
        Assert.Equal(40, I("DoubleNuggetMax"));
        Assert.True(Obj("Click.affirmationStoryText[1]").GetComponent<Text>().enabled);
        // From level 77 with DoubleNuggetMax 6, the next level shows "20 % (max)" and leaves
        // DoubleNuggetMax at 6.
        PlayerPrefs.SetInt("AffirmationLevel", 77);
        PlayerPrefs.SetInt("DoubleNuggetMax", 6);
        Do("Click.AffirmationAddLevel");
        Assert.Equal("20 % (max)", Txt("Click.affirmationNuggetMax"));
        Assert.Equal(6, I("DoubleNuggetMax"));
    }
}
