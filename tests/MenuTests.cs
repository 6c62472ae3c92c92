/*
 * Drives the start, level and loading screens through Play commands and checks the recorded driver
 * lines, PlayerPrefs and Application.loadedLevel. Each test calls Start first, then issues
 * presses, keys and waits through Do and reads the results through Saw and Driver.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void StartScreenTogglesSoundQuitsAndShowsTheBanner()
    {
        Start();
        Do("press Playareascript.soundon");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        // Pressing soundon stores 1 under "sound" and mutes: the off image replaces the on image
        // and the button source is paused.
        Assert.True(Saw("show SoundOffImg") && Saw("hide SoundOnImg") && Saw("pause btnsound"));
        Assert.True(Saw("pause backgroundsound"));
        Do("press Playareascript.soundoff");
        Assert.True(Saw("show SoundOnImg") && Saw("unpause btnsound"));
        Do("key Escape");
        Assert.True(Saw("show quitpopup"));
        Do("press Playareascript.no");
        Assert.True(Saw("hide quitpopup"));
        // The banner line appears only after time has passed, so the check follows a three-second
        // wait.
        Do("wait 3");
        Assert.Contains(Driver.Lines, l => l.StartsWith("banner") && l.EndsWith("loaded at Bottom"));
        Do("press Playareascript.Playbtn", "press levelscreen.back");
        Assert.Equal(0, Application.loadedLevel);
        // Returning to level 0 must not leave a second backgroundsound object.
        Assert.Single(Driver.Objects, o => o.name == "backgroundsound");
        Do("press Playareascript.yes");
        Assert.True(Driver.QuitRequested);
    }

    [Fact]
    public void LevelScreenStoresTheLevelAndGoesBack()
    {
        Start();
        // Escape on the level screen leads back to level 0, just as the back button does.
        Do("press Playareascript.Playbtn", "key Escape");
        Assert.Equal(0, Application.loadedLevel);
        // The extra 0.1 s beyond three seconds lets the level screen show its banner, and with
        // sound off both click sources are paused.
        Do("wait 3", "press Playareascript.soundon", "press Playareascript.Playbtn", "wait 3.1");
        Assert.Contains(Driver.Lines, l => l.StartsWith("banner") && l.EndsWith("shown"));
        Assert.True(Saw("pause levelbtnclick") && Saw("pause btnclick"));
        Do("press levelscreen.levelscreens 4");
        // Choosing level 4 stores it under "level" and loads scene 2 rather than level 4 itself.
        Assert.Equal(4, PlayerPrefs.GetInt("level"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LoadingShowsTheInterstitialAndLoadsTheLevelSixSecondsLater()
    {
        Start();
        // The interstitial shows within 0.02 s. The checks at 5.87 s (0.02 + 5.85) and 6.07 s fall
        // on either side of the six-second delay before level 9 replaces scene 2.
        Do("press Playareascript.Playbtn", "press levelscreen.levelscreens 9", "wait 0.02");
        Assert.Contains(Driver.Lines, l => l.StartsWith("interstitial") && l.EndsWith("shown"));
        Do("wait 5.85");
        Assert.Equal(2, Application.loadedLevel);
        Do("wait 0.2");
        Assert.Equal(9, Application.loadedLevel);
    }
}
