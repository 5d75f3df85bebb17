/*
 * Drives the menu scene by typing lines into the example, then checks which objects are active,
 * which sprite the sound button shows, the audio pause flag, the saved SOUND preference and the
 * lines written to the captured console. Each test starts from the menu loaded by the constructor,
 * types its lines with Play and inspects the result with Active.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Loading "menu" here runs before every Fact, so each test starts from a freshly loaded menu.
    /// </summary>
    public MenuTests() : base("menu")
    {
    }

    static string SoundSprite()
    {
        // Sound state is read from the button's sprite name, which the asserts expect to be
        // "SoundOn" or "SoundOff".
        return GameObject.Find("sound").GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void SoundIsOnAtFirstLaunchFlipsAndHoldsAcrossLoads()
    {
        PlayerPrefs.DeleteAll();
        // The scene is loaded again because the constructor's load ran before the preferences were
        // cleared.
        Play("menu");
        Assert.Equal("SoundOn", SoundSprite());
        Assert.False(AudioListener.pause);

        Play("SoundButtonClick", "menu");
        // The fallback of 1 matters only if the key was never written, so 0 proves the click
        // stored it.
        Assert.Equal(0, PlayerPrefs.GetInt("SOUND", 1));
        Assert.Equal("SoundOff", SoundSprite());
        Assert.True(AudioListener.pause);

        // Unpausing by hand and then sending OnApplicationPause checks that the stored sound-off
        // state is applied again.
        AudioListener.pause = false;
        Play("OnApplicationPause");
        Assert.True(AudioListener.pause);

        Play("SoundButtonClick");
        Assert.Equal("SoundOn", SoundSprite());
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void EscapeOpensTheQuitDialogWithAnAdAndEscapeOrNoClosesIt()
    {
        Play("Escape");
        Assert.True(Active("quitDialog"));
        Assert.False(Active("menuButtons"));
        Assert.Contains("AdsManager: a StartApp interstitial ad was asked for", output.ToString());

        Play("Escape");
        Assert.False(Active("quitDialog"));
        Assert.True(Active("menuButtons"));

        // A second way to close the dialog, ending in the same state as a second Escape.
        Play("Escape", "NoButtonClick");
        Assert.False(Active("quitDialog"));
        Assert.True(Active("menuButtons"));
    }

    [Fact]
    public void YesQuitsAndEndsTheExample()
    {
        // The PlayButtonClick after the quit must not show LevelButtons.
        Example.Run(new StringReader("YesButtonClick\nPlayButtonClick\n"));
        Assert.Contains("Application.Quit", output.ToString());
        Assert.False(Active("LevelButtons"));
    }

    [Fact]
    public void HelpClosesOnAnyClickAndAClickWithoutHelpChangesNothing()
    {
        Play("HelpButtonClick");
        Assert.True(Active("help"));
        Assert.False(Active("menuButtons"));

        Play("click");
        Assert.False(Active("help"));
        Assert.True(Active("menuButtons"));

        // With help closed, "click" leaves the level view unchanged.
        Play("PlayButtonClick", "click");
        Assert.False(Active("menuButtons"));
    }

    [Fact]
    public void PlayShowsTheLevelButtonsAndBackToMenuReturns()
    {
        Play("PlayButtonClick");
        Assert.True(Active("LevelButtons"));
        Assert.False(Active("menuButtons"));

        Play("backtomenu");
        Assert.True(Active("menuButtons"));
        Assert.False(Active("shop"));
    }

    [Fact]
    public void LinksOpenTheirAddressesAndShareHandsOnTextAndAddress()
    {
        Play("MoreButtonClick", "RateUS", "ShareURL");
        string text = output.ToString();
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/developer?id=Example+Studio", text);
        Assert.Contains("Application.OpenURL: market://details?id=com.examplestudio.sniper.enemy.killer", text);
        Assert.Contains("SocialNetworks.ShareURL: sniper enemy killer 2016 https://play.google.com/store/apps/details?id=com.examplestudio.sniper.enemy.killer", text);
    }

    [Fact]
    public void LoadingHidesFourSecondsAfterTheMenuOpens()
    {
        Play("38");
        Assert.True(Active("Loading"));
        Play("3");
        Assert.False(Active("Loading"));
    }
}
