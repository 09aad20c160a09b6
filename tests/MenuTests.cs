/*
 * Tests of the Main menu and shared pieces: the stored language and the labels it sets, the volume
 * sliders, music and sounds, scene changes, and the messages Host.Execute gives for commands it
 * can't run.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void FirstRunStoresTheSystemLanguageAndTheButtonsRelabelTheMenu()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("uk-UA");
        Load("Main");
        // Ukrainian gets the Russian labels on first run.
        Assert.Equal("Rus", PlayerPrefs.GetString("Language"));
        Assert.Equal("Начать", Txt("MenuLang.startB"));
        Do("MenuLang.Eng");
        Assert.Equal("Start", Txt("MenuLang.startB"));
        Assert.Equal("Back", Txt("MenuLang.backB[0]"));
    }

    [Fact]
    public void AnotherSystemLanguageStoresEnglishAndTheChoiceIsKept()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        Load("Main");
        Assert.Equal("Eng", PlayerPrefs.GetString("Language"));
        Do("MenuLang.Rus");
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Load("Main");
        // The stored choice wins over the system language on later runs.
        Assert.Equal("Rus", PlayerPrefs.GetString("Language"));
    }

    [Fact]
    public void TheSeasonLabelsAndTheClickerFollowTheStoredLanguage()
    {
        Load("Season1", "Language", "Eng");
        Assert.Equal("Digging", Txt("Lang.digB"));
        Assert.Equal("Likes per videos", Txt("LikesGetLang.mainName"));
        Assert.Equal("Take it", Txt("StoryLang.nuggetB"));
        Assert.Equal("Dig", Txt("Lang.clickerText"));
        string printed = Printed(() => Do("Click.wash on", "Click.ClickerTextWnenProcessStop"));
        Assert.Equal("Pan", Txt("Lang.clickerText"));
        // Turning wash on switches the clicker to the pan label and the second clicker sprite.
        Assert.Contains("Lang.clickerImage: picture Lang.clickerSprites[1]", printed);
        printed = Printed(() => Do("Lang.ClickerProcessText 2"));
        Assert.Equal("I'm panning...", Txt("Lang.clickerText"));
        // Its Image is disabled or the object inactive, which Screen prints as hidden.
        Assert.Contains("hidden: Lang.clickerImage", printed);
    }

    [Fact]
    public void TheSlidersStoreTheVolumesAndTheMusicTakesItsOwn()
    {
        Load("Main");
        // Host sets each slider and then runs its registered handler, which stores the volume.
        Do("SoundManager.musicSlider 0.3", "SoundManager.soundsSlider 0.4");
        Assert.Equal(0.3f, F("MusicVolume"));
        Assert.Equal(0.3f, Script<Music>().audioSource.volume);
        Assert.Equal(0.4f, F("SoundsVolume"));
    }

    [Fact]
    public void MusicPlaysInBothScenesAndChangesTrack()
    {
        Load("Main");
        Music music = Script<Music>();
        Assert.Same(music.tracks[0], music.audioSource.clip);
        // 0.7 is the music volume with nothing stored.
        Assert.Equal(0.7f, music.audioSource.volume);
        Do("Music.ChangeMusic 1");
        Assert.Same(music.tracks[1], music.audioSource.clip);
        Load("Season1", "MusicVolume", 0.2f);
        Assert.Same(Script<Music>().tracks[0], Script<Music>().audioSource.clip);
        // The second scene's music takes the stored volume, 0.2.
        Assert.Equal(0.2f, Script<Music>().audioSource.volume);
    }

    [Fact]
    public void ButtonSoundsPlayAtTheEffectsVolume()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // AudioSource writes its lines to Console, so output is captured here and restored in
        // finally even when a call throws.
        Console.SetOut(output);
        try
        {
            Load("Main", "SoundsVolume", 0.5f);
            Do("Sounds.ToggleSound", "Sounds.PageUpSound", "Sounds.PageDownSound", "Sounds.ClickerSound", "Sounds.ButtonSound");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("(sound: Sounds.toggleSound at volume 0.5)", output.ToString());
        Assert.Contains("(sound: Sounds.backMenuButtonSound at volume 0.5)", output.ToString());
        Assert.Contains("(sound: Sounds.clickerSound at volume 0.5)", output.ToString());
        // Splitting on a name gives one more part than it has matches, so exactly two of the five
        // calls play menuButtonSound.
        Assert.Equal(2, output.ToString().Split("Sounds.menuButtonSound").Length - 1);
    }

    [Fact]
    public void ScenesChangeByNameAndAnUnknownOneChangesNothing()
    {
        Load("Season1");
        Click click = Script<Click>();
        Do("Click.NextSeason 2");
        // An unknown season number keeps the scene: the Click instance is unchanged.
        Assert.Same(click, Script<Click>());
        Do("Click.NextSeason 1");
        Assert.NotSame(click, Script<Click>());
        Do("Click.GooglePLay", "Click.ReturnToMenu");
        Assert.NotNull(Script<MenuLang>());
        // Ending in Main: the menu script is present and Click is gone.
        Assert.Null(Script<Click>());
    }

    [Fact]
    public void TheHostNamesWhatItDoesNotKnowAndGoesOn()
    {
        Load("Main");
        // Rand.nuggetPanel may be a message panel, but Main has no such object, so the close is
        // refused.
        Assert.Equal("not a message panel: Rand.nuggetPanel", Host.Execute("close Rand.nuggetPanel"));
        Load("Season1");
        Assert.Equal("unknown script: Foo.Bar", Host.Execute("Foo.Bar"));
        Assert.Equal("unknown method or field: Lang.Nope", Host.Execute("Lang.Nope"));
        Assert.Equal("no such button: Upgrade.BuyButton[13]", Host.Execute("Upgrade.TankUpgrade 13"));
        Assert.Equal("no such object: StoryPanel.storyPanel[13]", Host.Execute("StoryPanel.CloseStoryPanel 13"));
        Assert.Equal("not a message panel: Clock.loserPanel", Host.Execute("close Clock.loserPanel"));
    }
}
