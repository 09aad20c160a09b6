using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes, built in code as the engine would load them: each script on a GameObject of its
/// own, and every public field filled before Awake, as the inspector fills it.
/// </summary>
public static class Scenes
{
    static readonly Type[] Main = { typeof(MenuLang), typeof(SoundManager), typeof(Music), typeof(Sounds) };

    static readonly Type[] Season1 =
    {
        typeof(Click), typeof(Clock), typeof(Rand), typeof(Lang), typeof(Sounds), typeof(Music), typeof(SoundManager),
        typeof(Upgrade), typeof(WPUpgrade), typeof(RatingUpgrade), typeof(RelaxUpgrade), typeof(LikesUpgrade), typeof(LikesGet),
        typeof(GiftUpgrade), typeof(ExpUp), typeof(Staff), typeof(Aims), typeof(Indicator), typeof(AdsBonus), typeof(StoryPanel),
        typeof(AimLang), typeof(DigLang), typeof(ExpLang), typeof(GiftLang), typeof(IndicLang), typeof(LikesGetLang),
        typeof(LikesLang), typeof(PanLang), typeof(RatingLang), typeof(RelaxLang), typeof(StaffLang), typeof(StoryLang),
        typeof(TutDigLang), typeof(TutExpLang), typeof(TutPanLang)
    };

    // Array lengths by script, then by field where one differs.
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        { "Upgrade", 13 }, { "DigLang", 13 }, { "WPUpgrade", 13 }, { "PanLang", 13 },
        { "RatingUpgrade", 10 }, { "RatingLang", 10 }, { "RelaxUpgrade", 10 }, { "RelaxLang", 10 },
        { "LikesUpgrade", 5 }, { "LikesLang", 5 }, { "GiftUpgrade", 6 }, { "GiftLang", 6 },
        { "ExpUp", 18 }, { "ExpLang", 18 }, { "Aims", 6 }, { "AimLang", 6 }, { "Staff", 1 },
        { "LikesGet", 3 }, { "LikesGetLang", 3 }, { "StoryPanel", 13 }, { "StoryLang", 13 },
        { "IndicLang", 20 }, { "Lang", 4 }, { "Click", 2 }, { "MenuLang", 1 }, { "Music", 3 },
        { "StoryLang.crash", 8 }
    };

    // The numbers set in the inspector.
    static readonly Dictionary<string, object> Numbers = new Dictionary<string, object>
    {
        { "Click.earthCount", 50f },
        // 0 dig, 1 dig, 2 scoop, 3 tank, 4 dig, 5 dig, 6 max gold, 7 dig, 8 dig, 9 tank, 10 scoop, 11 max gold, 12 tank
        { "Upgrade.digBonus", new[] { 0.012f, 0.018f, 0.0025f, 20f, 0.024f, 0.03f, 15f, 0.03f, 0.036f, 50f, 0.005f, 30f, 200f } },
        { "Upgrade.price", new[] { 2f, 4f, 6f, 8f, 10f, 15f, 20f, 25f, 30f, 40f, 50f, 60f, 80f } },
        { "Upgrade.discount", 10f },
        // 0-2 pan, 3 volume, 4 pan, 5 min gold, 6 pan, 7 volume, 8 min gold, 9-10 pan, 11 volume, 12 double volume
        { "WPUpgrade.panBonus", new[] { 0.0036f, 0.006f, 0.006f, 2.5f, 0.0084f, 15f, 0.0096f, 5f, 15f, 0.012f, 0.0144f, 10f, 10f } },
        { "WPUpgrade.panPrice", new[] { 2f, 4f, 6f, 8f, 10f, 15f, 20f, 25f, 30f, 40f, 50f, 60f, 80f } },
        { "WPUpgrade.panDiscount", 10f },
        { "RatingUpgrade.ratingBonus", 0.3f },
        { "RatingUpgrade.ratingPrice", new[] { 3f, 5f, 8f, 10f, 15f, 20f, 25f, 30f, 40f, 50f } },
        { "RatingUpgrade.ratingDiscount", 10f },
        // rest items take hours off the rest, work items add to the endurance
        { "RelaxUpgrade.relaxBonus", new[] { 0.4f, 0.4f, 4f, 4f, 4f, 0.4f, 4f, 0.4f, 4f, 0.4f } },
        { "RelaxUpgrade.relaxPrice", new[] { 3f, 5f, 8f, 10f, 15f, 20f, 25f, 30f, 40f, 50f } },
        { "RelaxUpgrade.relaxDiscount", 10f },
        // 0 shooting likes, 1 lasso, 2 riding likes, 3 revolver rent, 4 horse rent
        { "LikesUpgrade.likePrice", new[] { 20f, 10f, 30f, 5f, 8f } },
        { "LikesUpgrade.likeDiscount", 10f },
        { "ExpUp.expPrice", new[] { 1f, 1f, 2f, 2f, 3f, 3f, 2f, 5f, 2f, 20f, 20f, 3f, 3f, 3f, 3f, 10f, 10f, 10f } },
        { "ExpUp.expBonus", new[] { 0.003f, 0.0012f, 3f, 3f, 1f, 0.1f, 0.01f, 5f, 0.01f, 0f, 0f, 0.1f, 0f, 0f, 0f, 0f, 0f, 0f } },
        { "Staff.staffPrice", new[] { 100f } },
        { "Aims.aimPrice", new[] { 1f, 9f, 40f, 100f, 250f, 100f } },
        { "Aims.aimLikesPrice", new[] { 0, 500, 1250, 2500, 5000, 0 } },
        { "Rand.minSmallNugget", 0.05f }, { "Rand.maxSmallNugget", 0.5f },
        { "Rand.minLargeNugget", 1f }, { "Rand.maxLargeNugget", 3f },
        { "Rand.crashTime", 30f },
        { "LikesGet.needRating", new[] { 10f, 30f, 50f } }
    };

    // Where two scripts drive the same object, the second name points at the first.
    static readonly Dictionary<string, string> Shared = new Dictionary<string, string>
    {
        { "Clock.tirednessPanel", "Click.tirednessPanel" }, { "Clock.sleepButton", "Click.sleepButton" },
        { "Clock.energyButton", "Click.energyButton" }, { "Clock.zombiePanel", "Click.zombiePanel" },
        { "Rand.crash", "StoryLang.crash" }
    };

    // Objects that the scene starts hidden; the scripts show them.
    static readonly HashSet<string> Hidden = new HashSet<string>
    {
        "Click.affirmationPanel", "Click.affirmationLevelPanel", "Click.aClicker", "Click.tirednessPanel",
        "Click.sleepButton", "Click.energyButton", "Click.zombiePanel", "Clock.loserPanel", "Clock.nowashPanel",
        "Clock.JoeGoPanel", "Clock.JoeGoBackPanel", "Aims.nextSeasonPanel", "Aims.threeAimsPanel", "Aims.rentPanel",
        "Aims.loserExitButton", "Staff.diggerPanel", "Staff.pricePanel[0]", "Rand.nuggetPanel", "Rand.crashPanel", "LikesUpgrade.rentStopImage"
    };

    // The scene's buttons and the methods that each runs when pressed; "[i]" is the method's int
    // argument, and a method with its number is pressed with that argument only.
    static readonly string[] Wiring =
    {
        "Click.clicker: Click.OnClick", "Click.aClicker: Click.AffirmationClick",
        "Upgrade.BuyButton[i]: Upgrade.DigUpgrade, Upgrade.ScoopUpgrade, Upgrade.TankUpgrade, Upgrade.MaxGoldUpgrade",
        "Upgrade.DiscountButton[i]: Upgrade.GetDiscount",
        "WPUpgrade.panBuyButton[i]: WPUpgrade.PanUpgrade, WPUpgrade.PanVolUpgrade, WPUpgrade.PanDoubleVolUpgrade, WPUpgrade.MinGoldUpgrade",
        "WPUpgrade.panDiscountButton[i]: WPUpgrade.GetPanDiscount",
        "RatingUpgrade.ratingBuyButton[i]: RatingUpgrade.RatingUpgrades",
        "RatingUpgrade.ratingDiscountButton[i]: RatingUpgrade.GetRatingDiscount",
        "RelaxUpgrade.relaxBuyButton[i]: RelaxUpgrade.RestUpgrade, RelaxUpgrade.EnduranceUpgrade",
        "RelaxUpgrade.relaxDiscountButton[i]: RelaxUpgrade.GetRelaxDiscount",
        "LikesUpgrade.likeBuyButton[i]: LikesUpgrade.ShootingLikeUpgrades, LikesUpgrade.RidingLikeUpgrades, LikesUpgrade.LassoActive, LikesUpgrade.ShootingActive, LikesUpgrade.RidingActive",
        "LikesUpgrade.likeDiscountButton[i]: LikesUpgrade.GetLikeDiscount",
        "LikesUpgrade.likeDiscountButton[3]: LikesUpgrade.GetShootingRentLikeDiscount",
        "LikesUpgrade.likeDiscountButton[4]: LikesUpgrade.GetRidingRentLikeDiscount",
        "GiftUpgrade.giftGetButton[i]: GiftUpgrade.DigUpgrade, GiftUpgrade.PanUpgrade, GiftUpgrade.EnduranceUpgrade, GiftUpgrade.RestUpgrade, GiftUpgrade.SkillUpgrade",
        "GiftUpgrade.giftGetButton[5]: GiftUpgrade.Energetic",
        "ExpUp.expBuyButton[i]: ExpUp.DigUpgrade, ExpUp.PanUpgrade, ExpUp.MinGoldUpgrade, ExpUp.MaxGoldUpgrade, ExpUp.EnduranceUpgrade, ExpUp.RestUpgrade, " +
            "ExpUp.SkillUpgrade, ExpUp.DiggerUpgrade, ExpUp.DigAutoPan, ExpUp.PanAutoDig, ExpUp.AffirmationSkill, ExpUp.CharismaUpgrade, ExpUp.LassoUpgrade, " +
            "ExpUp.ShootingUpgrade, ExpUp.RidingUpgrade, ExpUp.VideoNeedTimeUpgrade, ExpUp.RentTimeUpgrade, ExpUp.LikesPriceDecrease",
        "Staff.staffBuyButton[i]: Staff.GetDigger", "Aims.aimGetButton[i]: Aims.AimCompleted", "LikesGet.getLikesButton[i]: LikesGet.GetLikes",
        "Upgrade.AdsDiscountButton: AdsBonus.GetAdsBonus 1", "AdsBonus.getAdsButtom: AdsBonus.GetAdsBonus 2",
        "WPUpgrade.panAdsDiscountButton: AdsBonus.GetAdsBonus 3", "RelaxUpgrade.relaxAdsDiscountButton: AdsBonus.GetAdsBonus 4",
        "GiftUpgrade.AdsDiscountButton: AdsBonus.GetAdsBonus 5", "RatingUpgrade.ratingAdsDiscountButton: AdsBonus.GetAdsBonus 8",
        "LikesUpgrade.likeAdsDiscountButton: AdsBonus.GetAdsBonus 9",
        "Click.energyButton: GiftUpgrade.EnergeticDrink", "Click.sleepButton: Clock.SpeedRelaxTime"
    };

    // What a press runs where it is more than the typed method ("*"), in order; "hide X" hides X.
    // A message panel's close button runs its steps after the panel hides.
    public static readonly Dictionary<string, string[]> Runs = new Dictionary<string, string[]>
    {
        { "GiftUpgrade.EnergeticDrink", new[] { "Clock.StopRelaxTimer", "*" } },
        { "GiftUpgrade.DigUpgrade", new[] { "*", "GiftUpgrade.GetGift" } },
        { "GiftUpgrade.PanUpgrade", new[] { "*", "GiftUpgrade.GetGift" } },
        { "GiftUpgrade.EnduranceUpgrade", new[] { "*", "GiftUpgrade.GetGift" } },
        { "GiftUpgrade.RestUpgrade", new[] { "*", "GiftUpgrade.GetGift" } },
        { "GiftUpgrade.SkillUpgrade", new[] { "*", "GiftUpgrade.GetGift" } },
        { "GiftUpgrade.Energetic", new[] { "*", "GiftUpgrade.GetGift" } },
        { "StoryPanel.CloseStoryPanel", new[] { "*", "hide StoryPanel.storyPanel[i]" } },
        { "Clock.JoeReturnGold", new[] { "*", "hide Clock.JoeGoBackPanel", "Staff.HandleStaffItemActive 0" } },
        { "close Staff.diggerPanel", new[] { "Staff.HandleStaffItemActive 0" } },
        { "WPUpgrade.PanBonusReturn", new[] { "*", "hide Clock.nowashPanel" } }
    };

    // The item or panel that holds a button or panel: it can be pressed only while they are shown.
    static readonly Dictionary<string, string> Holders = new Dictionary<string, string>
    {
        { "Upgrade.BuyButton[i]", "Upgrade.Item[i]" }, { "Upgrade.DiscountButton[i]", "Upgrade.discountPanel[i]" },
        { "WPUpgrade.panBuyButton[i]", "WPUpgrade.panItem[i]" }, { "WPUpgrade.panDiscountButton[i]", "WPUpgrade.panDiscountPanel[i]" },
        { "RatingUpgrade.ratingBuyButton[i]", "RatingUpgrade.ratingItem[i]" },
        { "RatingUpgrade.ratingDiscountButton[i]", "RatingUpgrade.ratingDiscountPanel[i]" },
        { "RelaxUpgrade.relaxBuyButton[i]", "RelaxUpgrade.relaxItem[i]" },
        { "RelaxUpgrade.relaxDiscountButton[i]", "RelaxUpgrade.relaxDiscountPanel[i]" },
        { "LikesUpgrade.likeBuyButton[i]", "LikesUpgrade.likeItem[i]" },
        { "LikesUpgrade.likeBuyButton[3]", "LikesUpgrade.rentShotingGetPanel" },
        { "LikesUpgrade.likeBuyButton[4]", "LikesUpgrade.rentRidingGetPanel" },
        { "LikesUpgrade.likeDiscountButton[i]", "LikesUpgrade.likeDiscountPanel[i]" },
        { "LikesUpgrade.likeDiscountPanel[3]", "LikesUpgrade.rentShotingGetPanel" },
        { "LikesUpgrade.likeDiscountPanel[4]", "LikesUpgrade.rentRidingGetPanel" },
        { "GiftUpgrade.giftGetButton[i]", "GiftUpgrade.giftItem[i]" },
        { "ExpUp.expBuyButton[i]", "ExpUp.pricePanel[i]" }, { "ExpUp.pricePanel[i]", "ExpUp.expItem[i]" },
        { "Staff.staffBuyButton[i]", "Staff.pricePanel[i]" }, { "Staff.pricePanel[i]", "Staff.staffItem[i]" },
        { "Aims.aimGetButton[i]", "Aims.aimItem[i]" }, { "LikesGet.getLikesButton[i]", "LikesGet.videoPanel[i]" }
    };

    // Sliders and the handler each runs when it is moved.
    public static readonly Dictionary<string, string> Sliders = new Dictionary<string, string>
    {
        { "SoundManager.musicSlider", "SoundManager.MusicVolumeControl" },
        { "SoundManager.soundsSlider", "SoundManager.SoundsVolumeControl" },
        { "Click.slider", "Click.Slider" }
    };

    // Message panels that the scripts open and that their own close button hides.
    public static readonly HashSet<string> MessagePanels = new HashSet<string>
    {
        "Rand.nuggetPanel", "Clock.JoeGoPanel", "Clock.JoeGoBackPanel", "Clock.nowashPanel", "Staff.diggerPanel",
        "Aims.threeAimsPanel", "Aims.rentPanel", "Click.affirmationLevelPanel"
    };

    /// <summary>The button that a typed method presses, by "Script.Method" or "Script.Method number".</summary>
    public static readonly Dictionary<string, string> Buttons = new Dictionary<string, string>();
    static readonly HashSet<string> s_wired = new HashSet<string>();

    /// <summary>The last scene as built, before its scripts' Awake and Start.</summary>
    public static Host.Screen AsBuilt;

    static Dictionary<string, object> s_made;

    static Scenes()
    {
        foreach (string row in Wiring)
        {
            string[] parts = row.Split(": ");
            foreach (string method in parts[1].Split(", ")) Buttons[method] = parts[0];
            s_wired.Add(parts[0]);
        }
    }

    /// <summary>Whether an object is a button that the wiring names.</summary>
    public static bool IsWired(string name)
    {
        return s_wired.Contains(name) || s_wired.Contains(Pattern(name));
    }

    /// <summary>A name with its index, "X[3]", in the tables' form "X[i]", or null.</summary>
    static string Pattern(string name)
    {
        int open = name.LastIndexOf('[');
        return open > 0 && name.EndsWith("]") ? name.Substring(0, open) + "[i]" : null;
    }

    /// <summary>A table's entry for a name, or for its "X[i]" form with the name's index put in.</summary>
    static string Entry(Dictionary<string, string> table, string name)
    {
        if (table.TryGetValue(name, out string exact)) return exact;
        string pattern = Pattern(name);
        return pattern != null && table.TryGetValue(pattern, out string entry) ? entry.Replace("[i]", name.Substring(name.LastIndexOf('['))) : null;
    }

    public static void Register()
    {
        EngineLoop.RegisterScene("Main", () => Build(Main));
        EngineLoop.RegisterScene("Season1", () => Build(Season1));
    }

    static void Build(Type[] scripts)
    {
        s_made = new Dictionary<string, object>();
        new GameObject("Main Camera").AddComponent<Camera>();
        foreach (Type type in scripts)
        {
            Component script = new GameObject(type.Name).AddComponent(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                field.SetValue(script, Value(type.Name, field));
            }
        }
        foreach (GameObject go in EngineLoop.Objects)
        {
            string holder = Entry(Holders, go.name);
            if (holder != null) go.transform.SetParent(Host.Find(holder).transform);
        }
        AsBuilt = new Host.Screen();
        // The four modes of the clicker are one toggle group, digging on.
        if (!s_made.ContainsKey("Click.tank")) return;
        ToggleGroup group = new GameObject("Click.toggles").AddComponent<ToggleGroup>();
        foreach (string mode in new[] { "exp", "sale", "wash", "tank" })
        {
            Toggle toggle = ((GameObject)s_made["Click." + mode]).GetComponent<Toggle>();
            toggle.group = group;
            toggle.isOn = mode == "tank";
        }
    }

    static object Value(string script, FieldInfo field)
    {
        string name = script + "." + field.Name;
        // A copy, since the shops lower their prices in place.
        if (Numbers.TryGetValue(name, out object number)) return number is Array numbers ? numbers.Clone() : number;
        if (Shared.TryGetValue(name, out string shared)) name = shared;
        if (s_made.TryGetValue(name, out object made)) return made;

        Type type = field.FieldType;
        object value = null;
        if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
        {
            int length = Lengths.TryGetValue(name, out int n) ? n : Lengths[script];
            Array array = Array.CreateInstance(type.GetElementType(), length);
            for (int i = 0; i < length; i++)
            {
                array.SetValue(Make(type.GetElementType(), name + "[" + i + "]"), i);
            }
            value = array;
        }
        else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            value = Make(type, name);
        }
        s_made[name] = value;
        return value;
    }

    // Blank placeholders for sprites and clips; a GameObject carries the components the scripts take.
    static UnityEngine.Object Make(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Toggle>();
            go.AddComponent<Button>();
            go.AddComponent<Animator>().enabled = false;
            go.SetActive(!Hidden.Contains(name));
            return go;
        }
        if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }
}
