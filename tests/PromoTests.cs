/*
 * Starts a local PromoServer and points Start at its port. The tests then check how the fetched
 * data fills the more-games panel, the promo popup and the ad unit ids. Waits cross the timing
 * points: by 2.1 s the list is shown, and the popup opens between 2.9 and 3.1 s. Without a server
 * the game must go on with both panels kept closed and no list request made.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;
using static Play;

public class PromoTests
{
    [Fact]
    public void MoreGamesFillsThePanelFromTheServer()
    {
        using PromoServer server = new PromoServer();
        Start($"http://127.0.0.1:{server.Port}");
        Do("wait 2.1");
        // Slots title0 to title9 are filled, and a game named Family Fun must appear in no
        // recorded line.
        Assert.True(Saw("text title0 = \"Alphabet Train\"") && Saw("text title9 = \"Garden Friends\""));
        Assert.DoesNotContain(Driver.Lines, l => l.Contains("Family Fun"));
        // Slot 9 is shown with its icon texture, whose byte count comes from the served file.
        Assert.True(Saw("show ads9") && Saw("texture ads9 = icon-garden-friends.png (68 bytes)"));
        Do("press Playareascript.moregames");
        Assert.True(Object("moregamecanvas").activeSelf);
        // redirect3 opens the URL of the fourth game in the list.
        Do("press More.redirect3");
        Assert.True(Saw("open URL http://moregames.example/apps/shape-puzzle"));
        Do("press More.cross");
        Assert.False(Object("moregamecanvas").activeSelf);
    }

    [Fact]
    public void AListOfFewerThanTenGamesFillsItsOwnSlots()
    {
        // Reads promo.json from the test output folder and removes index 3 repeatedly until only
        // the first three games remain.
        JsonNode promo = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "promo.json")));
        while (promo["games"].AsArray().Count > 3) promo["games"].AsArray().RemoveAt(3);
        string file = Path.GetTempFileName();
        File.WriteAllText(file, promo.ToJsonString());
        using PromoServer server = new PromoServer(0, file);
        File.Delete(file);
        Start($"http://127.0.0.1:{server.Port}");
        Do("wait 2.1");
        // With three games only slots 0 to 2 are filled and ads3 stays hidden, and the empty slots
        // must log neither an exception nor an empty URL.
        Assert.True(Saw("text title2 = \"Colour Splash\"") && Saw("show ads2") && !Saw("show ads3"));
        Assert.DoesNotContain(Driver.Lines, l => l.StartsWith("exception") || l.EndsWith("empty URL"));
    }

    [Fact]
    public void PromoPopupShowsTheImageOfTheFetchedApp()
    {
        using PromoServer server = new PromoServer();
        Start($"http://127.0.0.1:{server.Port}");
        // At 2.9 s the popup is still closed, and by 3.1 s it is open with the landscape image.
        Do("wait 2.9");
        Assert.False(Object("BlackScreen").activeSelf);
        Do("wait 0.2");
        Assert.True(Object("BlackScreen").activeSelf && Saw("texture ads = landscape-alphabet-train.png (68 bytes)"));
        Do("press Post.redirect");
        Assert.True(Saw("open URL http://promo-host.example/apps/alphabet-train"));
        Do("press Post.cross");
        Assert.False(Object("BlackScreen").activeSelf);
        // Closing the popup also destroys the ads object.
        Assert.True(Saw("destroy ads"));
    }

    [Fact]
    public void AdsUseTheFetchedUnitIds()
    {
        using PromoServer server = new PromoServer();
        Start($"http://127.0.0.1:{server.Port}");
        Do("wait 3.1");
        // The banner and interstitial lines name the unit ids taken from the server's data.
        Assert.True(Saw("banner banner-unit-0001 loaded at Bottom"));
        Do("press Playareascript.Playbtn", "wait 3.1");
        Assert.True(Saw("banner banner-unit-0001 shown"));
        Do("press levelscreen.levelscreens 3", "wait 0.02");
        Assert.True(Saw("interstitial interstitial-unit-0001 shown"));
        Do("wait 6.1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(Saw("banner banner-unit-0001 hidden"));
        // Exactly two interstitial loads are logged by the time level 3 has loaded.
        Assert.Equal(2, Driver.Lines.FindAll(l => l == "interstitial interstitial-unit-0001 loaded").Count);
    }

    [Fact]
    public void WithoutTheServerTheGameGoesOnWithoutMoreGames()
    {
        Start();
        Do("wait 3.1");
        // After the refused connection, notadsload is set to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("notadsload"));
        Assert.Contains(Driver.Lines, l => l.StartsWith("log WWW Error: Connection refused"));
        // Without an id no list is asked for, and no image without its URL.
        Assert.DoesNotContain(Driver.Lines, l => l.StartsWith("log ERROR") || l.Contains("app_list") || l.EndsWith("empty URL"));
        Do("press Playareascript.moregames");
        // With no data the more-games press leaves the canvas closed, and Playbtn still loads
        // level 1.
        Assert.False(Object("moregamecanvas").activeSelf);
        Assert.False(Object("BlackScreen").activeSelf);
        Do("press Playareascript.Playbtn");
        Assert.Equal(1, Application.loadedLevel);
    }
}
