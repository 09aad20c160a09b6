/*
 * Exercises the Season1 shop scripts end to end. Each test loads the scene with chosen saved
 * values, then runs shop methods through "Script.Method arg" strings with Do or Host.Execute. It
 * checks stored numbers through F and I, label text through Txt, and whether UI objects are shown
 * or interactable. A refused press shows up as the string "can't press: <button>", either returned
 * by Host.Execute or captured from output by Printed. Coupons are granted with
 * AdsBonus.GetAdsBonus, followed by a short Wait before the discount method is called.
 */
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    [Fact]
    public void TheDigShopSellsSpeedScoopTankAndGold()
    {
        Load("Season1", "Money", 100f);
        // The price text, affordability and item-state methods run before anything is bought, and
        // the later assertions depend on them. For example, priceText[0] already reads "2.00" with
        // two decimals.
        Do("Upgrade.PriceText", "Upgrade.IsMoneyEnoughForBuy", "Upgrade.IsItemActive");
        Assert.Equal("2.00", Txt("Upgrade.priceText[0]"));
        // The four purchases are wrapped in Printed because one press among them is refused. The
        // output must name BuyButton[12], while the other purchase values checked below still take
        // effect.
        string printed = Printed(() => Do("Upgrade.DigUpgrade 0", "Upgrade.ScoopUpgrade 2", "Upgrade.TankUpgrade 3", "Upgrade.MaxGoldUpgrade 6"));
        Assert.Contains("can't press: Upgrade.BuyButton[12]", printed);
        Assert.Equal(0.012f, F("DigUpgrade"));
        Assert.Equal(0.0025f, F("ScoopUpgrade"));
        Assert.Equal("2.5", Txt("Upgrade.scoopText"));
        Assert.Equal(20f, F("TankUpgrade"));
        Assert.Equal(15, I("MaxGold"));
        // Money goes from 100 to 64, so the four purchases cost 36 in total.
        Assert.Equal(64f, F("Money"));
        // After just over a second, bought item 0 is hidden. Its saved flag, whose key is "Item"
        // followed by the value of Item[0], reads 0.
        Wait(1.1f);
        Assert.False(Shown("Upgrade.Item[0]"));
        Assert.Equal(0, I("Item" + Script<Upgrade>().Item[0]));
        Assert.True(Interactable("Upgrade.BuyButton[11]"));
        // Host.Execute returns the refusal string directly. Money stays at 64 on the next line, so
        // the refused press charges nothing.
        Assert.Equal("can't press: Upgrade.BuyButton[12]", Host.Execute("Upgrade.TankUpgrade 12"));
        Assert.Equal(64f, F("Money"));
        // Coupon 1 enables DiscountButton[1] and disables AdsDiscountButton.
        Do("AdsBonus.GetAdsBonus 1");
        Wait(0.05f);
        Assert.True(Interactable("Upgrade.DiscountButton[1]"));
        Assert.False(Interactable("Upgrade.AdsDiscountButton"));
        // Claiming the discount brings DigPrice1 to 3.6 and its label to "3.60". It also sets
        // AdsBonusDiscount back to 0 and disables the button again, so one coupon buys one
        // discount.
        Do("Upgrade.GetDiscount 1");
        Assert.Equal(3.6f, F("DigPrice1"));
        Assert.Equal("3.60", Txt("Upgrade.priceText[1]"));
        Assert.Equal(0, I("AdsBonusDiscount"));
        Assert.False(Interactable("Upgrade.DiscountButton[1]"));
    }

    [Fact]
    public void ASmallerScoopOrTankAfterABiggerOneChangesNothing()
    {
        Load("Season1", "Money", 200f);
        // A bigger scoop (10) and tank (9) are bought first, then smaller ones (2 and 3). The
        // values stay at those of the bigger purchases: 0.005 and 50.
        Do("Upgrade.ScoopUpgrade 10", "Upgrade.ScoopUpgrade 2", "Upgrade.TankUpgrade 9", "Upgrade.TankUpgrade 3");
        Assert.Equal(0.005f, F("ScoopUpgrade"));
        Assert.Equal(50f, F("TankUpgrade"));
    }

    [Fact]
    public void TheDiscountPanelClosesAfterFiveDiscounts()
    {
        Load("Season1");
        // Five rounds of coupon and discount on item 2. The panel must still be visible at the
        // start of each round.
        for (int i = 0; i < 5; i++)
        {
            Assert.True(Shown("Upgrade.discountPanel[2]"));
            Do("AdsBonus.GetAdsBonus 1");
            Wait(0.05f);
            Do("Upgrade.GetDiscount 2");
        }
        Assert.False(Shown("Upgrade.discountPanel[2]"));
        // Each discount multiplies the price by 0.9, so 6 × 0.9⁵ = 6 × 0.59049 ≈ 3.5429, compared
        // to 4 decimal places.
        Assert.Equal(6f * 0.9f * 0.9f * 0.9f * 0.9f * 0.9f, F("DigPrice2"), 4);
        // A fresh load checks the other way to hide the panel: CloseDiscountPanel hides it without
        // any discounts.
        Load("Season1");
        Do("Upgrade.CloseDiscountPanel");
        Assert.False(Shown("Upgrade.discountPanel[2]"));
    }

    [Fact]
    public void ThePanShopSellsSpeedVolumeAndGold()
    {
        Load("Season1", "Money", 100f);
        Do("WPUpgrade.PriceText", "WPUpgrade.IsMoneyEnoughForPanBuy", "WPUpgrade.IsPanItemActive");
        Assert.True(Interactable("WPUpgrade.panBuyButton[0]"));
        // Three pan purchases take Money from 100 to 75, a total of 25.
        Do("WPUpgrade.PanUpgrade 0", "WPUpgrade.PanVolUpgrade 3", "WPUpgrade.MinGoldUpgrade 5");
        // The double-volume button is refused at this point, and it leaves Money unchanged.
        Assert.Equal("can't press: WPUpgrade.panBuyButton[12]", Host.Execute("WPUpgrade.PanDoubleVolUpgrade 12"));
        Assert.Equal(75f, F("Money"));
        Assert.Equal(0.0036f, F("PanUpgrade"));
        Assert.Equal(15, I("MinGold"));
        Assert.Equal(2.5f, F("PanVolUpgrade"));
        Assert.Equal("2.5", Txt("WPUpgrade.washText"));
        // Coupon 3 followed by GetPanDiscount 0 brings PanPrice0 to 1.8.
        Do("AdsBonus.GetAdsBonus 3");
        Wait(0.05f);
        Do("WPUpgrade.GetPanDiscount 0");
        Assert.Equal(1.8f, F("PanPrice0"));
        // After just over a second, panItem[3], whose volume upgrade was bought above, is hidden.
        Wait(1.1f);
        Assert.False(Shown("WPUpgrade.panItem[3]"));
    }

    [Fact]
    public void TheDoubleVolumeAddsFromTenLitresAndIsLostBelowTheCurrent()
    {
        // Three starting volumes traced through the same purchase. 10 becomes 20. 15 stays 15. 2.5
        // becomes 10, and the wash label then shows "10" with no decimals.
        Load("Season1", "PanVolUpgrade", 10f);
        Do("WPUpgrade.PanDoubleVolUpgrade 12");
        Assert.Equal(20f, F("PanVolUpgrade"));
        Load("Season1", "PanVolUpgrade", 15f);
        Do("WPUpgrade.PanDoubleVolUpgrade 12");
        Assert.Equal(15f, F("PanVolUpgrade"));
        Load("Season1", "PanVolUpgrade", 2.5f);
        Do("WPUpgrade.PanDoubleVolUpgrade 12");
        Assert.Equal(10f, F("PanVolUpgrade"));
        Assert.Equal("10", Txt("WPUpgrade.washText"));
    }

    [Fact]
    public void TheRatingShopRaisesTheHourlyRating()
    {
        // One rating purchase costs 3, taking Money from 10 to 7, and sets RatingUpgrade to 0.4.
        // The purchase at index 3 is then refused.
        Load("Season1", "Money", 10f);
        Do("RatingUpgrade.IsMoneyEnoughForRatingBuy", "RatingUpgrade.IsRatingItemActive", "RatingUpgrade.RatingUpgrades 0");
        Assert.Equal(0.4f, F("RatingUpgrade"), 4);
        Assert.Equal("can't press: RatingUpgrade.ratingBuyButton[3]", Host.Execute("RatingUpgrade.RatingUpgrades 3"));
        Assert.Equal(7f, F("Money"));
        Do("AdsBonus.GetAdsBonus 8");
        Wait(0.05f);
        // PriceText runs after the discount so the label shows the discounted "4.50".
        Do("RatingUpgrade.GetRatingDiscount 1", "RatingUpgrade.PriceText");
        Assert.Equal("4.50", Txt("RatingUpgrade.ratingPriceText[1]"));
        Wait(1.1f);
        Assert.False(Shown("RatingUpgrade.ratingItem[0]"));
    }

    [Fact]
    public void TheWorkAndRestShopShortensRestAndRaisesEndurance()
    {
        // Rest and endurance together cost 11, taking Money from 12 to 1. RestUpgrade becomes 7.6
        // and EnduranceUpgrade 34, and with 1 left the next rest purchase is refused.
        Load("Season1", "Money", 12f);
        Do("RelaxUpgrade.IsMoneyEnoughForRelaxBuy", "RelaxUpgrade.IsRelaxItemActive", "RelaxUpgrade.RestUpgrade 0", "RelaxUpgrade.EnduranceUpgrade 2");
        Assert.Equal(7.6f, F("RestUpgrade"), 4);
        Assert.Equal(34f, F("EnduranceUpgrade"));
        Assert.Equal("can't press: RelaxUpgrade.relaxBuyButton[1]", Host.Execute("RelaxUpgrade.RestUpgrade 1"));
        Assert.Equal(1f, F("Money"));
        Do("AdsBonus.GetAdsBonus 4");
        Wait(0.05f);
        // Coupon 4 and the relax discount on item 0 give relaxPriceText[0] "2.70", again after
        // PriceText is refreshed.
        Do("RelaxUpgrade.GetRelaxDiscount 0", "RelaxUpgrade.PriceText");
        Assert.Equal("2.70", Txt("RelaxUpgrade.relaxPriceText[0]"));
    }

    [Fact]
    public void TheLikesShopWidensLikesSellsTheLassoAndRentsByMoneyOrCoupon()
    {
        Load("Season1", "Money", 58f);
        // With 58 to spend, the likes purchases set the shooting range to 6..16 and the riding
        // maximum to 21. Printed must name a refused likeBuyButton[1].
        string printed = Printed(() => Do("LikesUpgrade.PriceText", "LikesUpgrade.IsLikeItemActive", "LikesUpgrade.ShootingLikeUpgrades 0", "LikesUpgrade.RidingLikeUpgrades 2"));
        Assert.Contains("can't press: LikesUpgrade.likeBuyButton[1]", printed);
        Assert.Equal(6, I("MinShootingLikeUpgrade"));
        Assert.Equal(16, I("MaxShootingLikeUpgrade"));
        Assert.Equal(21, I("MaxRidingLikeUpgrade"));
        // Renting shooting leaves Money at 3, so 55 is spent from this start. It also shows the
        // rest panel and videoPanel[1], and the riding rental is refused.
        Do("LikesUpgrade.IsShootingRentButtonActive 3", "LikesUpgrade.ShootingActive 3");
        Assert.Equal(3f, F("Money"));
        Assert.Equal("can't press: LikesUpgrade.likeBuyButton[4]", Host.Execute("LikesUpgrade.RidingActive 4"));
        Assert.True(Shown("LikesUpgrade.rentShootingRestPanel"));
        Assert.True(Shown("LikesGet.videoPanel[1]"));
        // Money is written straight into PlayerPrefs. Running IsMoneyEnoughForLikeBuy afterwards
        // makes the lasso purchasable, and buying it sets LassoActive to 1 and shows
        // videoPanel[0].
        PlayerPrefs.SetFloat("Money", 10f);
        Do("LikesUpgrade.IsMoneyEnoughForLikeBuy", "LikesUpgrade.LassoActive 1");
        Assert.Equal(1, I("LassoActive"));
        Assert.True(Shown("LikesGet.videoPanel[0]"));
        // After 0.3 seconds the shooting rental timer label reads "23:57".
        Wait(0.3f);
        Assert.Equal("23:57", Txt("LikesUpgrade.shootingRentText"));
        Do("AdsBonus.GetAdsBonus 9");
        Wait(0.05f);
        // With coupon 9, the shooting-rent discount button is refused while the riding one is
        // interactable. The riding rent then starts through the coupon, with Money at 0.
        Assert.Equal("can't press: LikesUpgrade.likeDiscountButton[3]", Host.Execute("LikesUpgrade.GetShootingRentLikeDiscount"));
        Assert.True(Interactable("LikesUpgrade.likeDiscountButton[4]"));
        Do("LikesUpgrade.GetRidingRentLikeDiscount");
        Assert.Equal(1, I("RidingActive"));
        Assert.Equal(0f, F("Money"));
        Assert.True(Shown("LikesUpgrade.rentRidingRestPanel"));
        // Once riding is rented, the riding rent button is refused again.
        Assert.Equal("can't press: LikesUpgrade.likeBuyButton[4]", Host.Execute("LikesUpgrade.RidingActive 4"));
        Do("AdsBonus.GetAdsBonus 9");
        Wait(0.05f);
        // A second coupon 9 discounts like item 0 to 18.
        Do("LikesUpgrade.GetLikeDiscount 0");
        Assert.Equal(18f, F("LikePrice0"));
    }

    [Fact]
    public void ARentalEndsAfterItsTime()
    {
        // With RentTime 0, the rental is still active at 14.6 seconds and has ended by 14.9
        // seconds. Ending it shows the stop image and the get panel and sets ShootingMinutes to
        // 59.
        Load("Season1", "Money", 100f, "RentTime", 0);
        Do("LikesUpgrade.ShootingActive 3");
        Wait(14.6f);
        Assert.Equal(1, I("ShootingActive"));
        Wait(0.3f);
        Assert.Equal(0, I("ShootingActive"));
        Assert.True(Shown("LikesUpgrade.rentStopImage"));
        Assert.True(Shown("LikesUpgrade.rentShotingGetPanel"));
        Assert.Equal(59, I("ShootingMinutes"));
    }

    [Fact]
    public void ACouponOpensTheGiftsAndEachGiftIsStoredAndRead()
    {
        Load("Season1");
        Do("GiftUpgrade.IsGiftItemActive", "GiftUpgrade.IsGiftGetButtonActive");
        // Without a coupon the Energetic gift button is refused.
        Assert.Equal("can't press: GiftUpgrade.giftGetButton[5]", Host.Execute("GiftUpgrade.Energetic"));
        Do("AdsBonus.GetAdsBonus 5");
        Wait(0.05f);
        Assert.True(Interactable("GiftUpgrade.giftGetButton[4]"));
        Assert.False(Interactable("GiftUpgrade.AdsDiscountButton"));
        // Coupon 5 unlocks a single gift. SkillUpgrade sets SkillGift to 5, and afterwards the dig
        // gift is refused because the coupon is spent.
        Do("GiftUpgrade.SkillUpgrade 4");
        Assert.Equal(5f, F("SkillGift"));
        Assert.Equal("can't press: GiftUpgrade.giftGetButton[0]", Host.Execute("GiftUpgrade.DigUpgrade 0"));
        Do("AdsBonus.GetAdsBonus 5");
        Wait(0.05f);
        // A second coupon 5 activates Energetic. This sets EnergeticSize to 8 and DigGift to 10
        // and clears AdsBonusDiscount.
        Do("GiftUpgrade.Energetic");
        Assert.Equal(8, I("EnergeticSize"));
        Assert.Equal(0, I("AdsBonusDiscount"));
        Assert.Equal(10f, F("DigGift"));
        // One dig with the skill gift yields Exp 0.1, five times the 0.02 a plain dig gives in
        // WorkTests.
        Do("Click.OnClick");
        Wait(4.1f);
        Assert.Equal(0.1f, F("Exp"), 4);
        Assert.False(Shown("GiftUpgrade.giftItem[4]"));
    }

    [Fact]
    public void ExperienceBuysUpgradesAtRisingPrices()
    {
        // With Exp 15, expBuyButton[0] is affordable and expBuyButton[9] is not. Two purchases
        // spend 11, leaving 4. They set DigUpgrade to 0.003 and VideoNeedTime to 46, and
        // DiggerUpgrade is then refused.
        Load("Season1", "Exp", 15f);
        Do("ExpUp.PriceText", "ExpUp.IsExpItemActive", "ExpUp.IsExpEnoughForBuy");
        Assert.True(Interactable("ExpUp.expBuyButton[0]"));
        Assert.False(Interactable("ExpUp.expBuyButton[9]"));
        Do("ExpUp.DigUpgrade 0", "ExpUp.VideoNeedTimeUpgrade 15");
        Assert.Equal(0.003f, F("DigUpgrade"));
        Assert.Equal(46, I("VideoNeedTime"));
        Assert.Equal(4f, F("Exp"), 4);
        Assert.Equal("can't press: ExpUp.expBuyButton[7]", Host.Execute("ExpUp.DiggerUpgrade 7"));
        // Buying item 0 raises its price label to "1.80" and its level label to "№ 2".
        Assert.Equal("1.80", Txt("ExpUp.expTextPrice[0]"));
        Assert.Equal("№ 2", Txt("ExpUp.levelText[0]"));
    }

    [Fact]
    public void ExperienceItemsWaitForGoalsAndCloseAtTheirLimit()
    {
        // With ExpBonusNumber0 at 14, the goal panel is shown instead of the price panel even with
        // 100 Exp available.
        Load("Season1", "Exp", 100f, "ExpBonusNumber0", 14);
        Do("ExpUp.DigUpgrade 0");
        Assert.True(Shown("ExpUp.aimPanel[0]"));
        Assert.False(Shown("ExpUp.pricePanel[0]"));
        // With ExpBonusNumber0 at 29 and AimCount 2, the price panel returns. DigAutoPan becomes 1
        // and its price label reads "max ".
        Load("Season1", "ExpBonusNumber0", 29, "AimCount", 2);
        Do("ExpUp.DigUpgrade 0", "ExpUp.DigAutoPan 9");
        Assert.True(Shown("ExpUp.pricePanel[0]"));
        Assert.False(Shown("ExpUp.aimPanel[0]"));
        Assert.Equal(1, I("DigAutoPan"));
        Assert.Equal("max ", Txt("ExpUp.expTextPrice[9]"));
        // About two seconds later, maxed item 9 is hidden and its saved "ExpItem" flag is 0.
        Wait(2.1f);
        Assert.False(Shown("ExpUp.expItem[9]"));
        Assert.Equal(0, I("ExpItem" + Script<ExpUp>().expItem[9]));
    }
}
