/*
 * Runs scenes 7, 8 and 9 through the static Play helpers. Every test calls Start first and then
 * Scene, and drives the level with command strings passed to Do (press, click, drag, wait). Object
 * finds a scene object by name. The asserts read visibility, component fields, PlayerPrefs keys
 * and the lines in Driver.Lines. The waits let timed steps finish before each check. Scene 7
 * dresses five members, scene 8 fills piece puzzles and scene 9 matches cards, and the first two
 * end in EndsInBalloonsAndThePopup.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class DressPuzzleCardTests
{
    [Fact]
    public void DressingAllFiveMembersEndsInBalloonsAndThePopup()
    {
        Start();
        Scene(7);
        Do("press gamemangerdressup.click 2", "press gamemangerdressup.three");
        Assert.True(Object("family2").activeSelf && !Object("family0").activeSelf);
        Assert.False(Object("familys2").GetComponent<Animator>().GetBool("move"));
        Assert.False(Object("buttons2").activeSelf);
        // The chosen outfit index is what lands in Number: selectbabycloth 2 stores 2 and shows
        // clothofbaby2, and the short wait lets the particle spawn and a vocals line appear.
        Do("press gamemangerdressup.selectbabycloth 2", "wait 0.02");
        Assert.Equal(2, PlayerPrefs.GetInt("Number"));
        Assert.True(Object("clothofbaby2").activeSelf && !Object("clothofbaby0").activeSelf);
        Assert.True(Saw("spawn paritcal(Clone)"));
        Assert.Contains(Driver.Lines, l => l.StartsWith("play vocals"));
        // Once the other four members are dressed (indexes 1, 3, 2, 1), the canvas hides within
        // 0.05 s, which leads into the balloon ending.
        Do("press gamemangerdressup.selectsiscloth 1", "press gamemangerdressup.selectbrocloth 3",
            "press gamemangerdressup.selectmomcloth 2", "press gamemangerdressup.selectdadcloth 1", "wait 0.05");
        Assert.False(Object("canvas").activeSelf);
        EndsInBalloonsAndThePopup(10.1f, "gamemangerdressup.nextbtn1", 8);
    }

    [Fact]
    public void AnOutfitOfIndexZeroLeavesTheMemberUndressed()
    {
        Start();
        Scene(7);
        // Dad gets index 0 while the rest get 1. Three seconds later the canvas is still up and no
        // balloon has spawned, so index 0 counts as undressed.
        Do("press gamemangerdressup.selectbabycloth 1", "press gamemangerdressup.selectsiscloth 1",
            "press gamemangerdressup.selectbrocloth 1", "press gamemangerdressup.selectmomcloth 1",
            "press gamemangerdressup.selectdadcloth 0", "wait 3");
        Assert.True(Object("canvas").activeSelf);
        Assert.DoesNotContain(Driver.Lines, l => l.StartsWith("spawn") && l.Contains("balloon(Clone)"));
    }

    /// <summary>
    /// Board order for scene 8. Piece names join a character and an index, so kid0 to kid3 belong
    /// on slot0 to slot3.
    /// </summary>
    static readonly string[] Characters = { "kid", "sister", "brother", "mom", "dad" };

    [Fact]
    public void FivePuzzlesAndFourTapsOfNextEndInThePopup()
    {
        Start();
        Scene(8);
        // Picks the four-piece set and the baby board. Both menu canvases are gone only after the
        // 2.5 s wait.
        Do("press gamemangerpuzzel.puzzel4activcanvas", "press gamemangerpuzzel.baby", "wait 2.5");
        Assert.False(Object("maincanvas").activeSelf || Object("fourlevelcanvas").activeSelf);
        for (int c = 0; c < 5; c++)
        {
            Assert.True(Object("board" + Characters[c]).activeSelf);
            for (int i = 0; i < 4; i++) Do($"drag {Characters[c]}{i} slot{i}");
            // Positions are compared through ToString, so the last piece must match slot3 to two
            // decimals, and its legscript is disabled once it is placed.
            Assert.Equal(Object("slot3").transform.position.ToString(), Object(Characters[c] + "3").transform.position.ToString());
            Assert.False(Object(Characters[c] + "3").GetComponent<legscript>().enabled);
            Do("wait 0.02");
            // After the fifth board no next button comes, so the loop leaves before that check,
            // and nextbtn is then asserted hidden.
            if (c == 4) break;
            Assert.True(Object("nextbtn").activeSelf && Object("fullpartical").activeSelf);
            Do("press gamemangerpuzzel.next");
        }
        Assert.False(Object("nextbtn").activeSelf);
        EndsInBalloonsAndThePopup(10.1f, "gamemangerpuzzel.nextbtn1", 9);
    }

    [Fact]
    public void APieceDroppedOffItsSlotGoesBackToTheTray()
    {
        Start();
        Scene(8);
        Do("press gamemangerpuzzel.puzzel6activcanvas", "press gamemangerpuzzel.mom6", "wait 2.5");
        // mom6_0 is dropped away from every slot. It returns to tray6_0's position, keeps its
        // legscript enabled and leaves next at 0.
        Do("drag mom6_0 0 4");
        Assert.Equal(Object("tray6_0").transform.position.ToString(), Object("mom6_0").transform.position.ToString());
        Assert.True(Object("mom6_0").GetComponent<legscript>().enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("next"));
        for (int i = 0; i < 6; i++) Do($"drag mom6_{i} slot6_{i}");
        Do("wait 0.02");
        Assert.True(Object("nextbtn").activeSelf);
    }

    static cardScript Card(int i) => Object("card" + i).GetComponent<cardScript>();

    /// <summary>Taps each pair of equal cards in turn, waiting out the pause after each pair.</summary>
    static void MatchAll()
    {
        for (int v = 1; v <= 4; v++)
        {
            // Values 1 to 4 are spread over cards 0 to 7. The loop assumes two cards per value,
            // which the round test checks for value 3.
            foreach (int i in Enumerable.Range(0, 8).Where(i => Card(i).cardValue == v).ToList()) Do("click card" + i);
            Do("wait 1");
        }
    }

    [Fact]
    public void MatchingTheFourPairsWinsTheRoundAndReloadsTheCards()
    {
        Start();
        Scene(9);
        // A tap before the opening 2-second wait turns nothing and plays no click sound, so card0
        // stays at state 0.
        Do("click card0");
        Assert.Equal(0, Card(0).state);
        Assert.False(Saw("play btnclick") || Saw("play cardclick"));
        Do("wait 2");
        Assert.Equal(2, Enumerable.Range(0, 8).Count(i => Card(i).cardValue == 3));
        MatchAll();
        Assert.All(Enumerable.Range(0, 8), i => Assert.Equal(2, Card(i).state));
        // The face sprite index is the value minus one: a card of value 3 shows cardFace2.
        Assert.True(Saw("play welldonesound") && Saw("sprite card7 = cardFace" + (Card(7).cardValue - 1)));
        Assert.Contains(Driver.Lines, l => l.StartsWith("play vocals"));
        // objectcard hides 1.1 s after the last pair. After 8 more seconds countapp is 1 and card0
        // is back at state 0, so a new round starts without the popup.
        Do("wait 1.1");
        Assert.False(Object("objectcard").activeSelf);
        Do("wait 8");
        Assert.Equal(1, PlayerPrefs.GetInt("countapp"));
        Assert.Equal(0, Card(0).state);
        Assert.False(Saw("show goodjobpopup"));
    }

    [Fact]
    public void AMismatchTurnsBackAndNoCardTurnsMeanwhile()
    {
        Start();
        Scene(9);
        Do("wait 2");
        // b is the first card whose value differs from card0's, and c is the first other card. For
        // example, if card1 differs, b is 1 and c is 2. c is tapped while the mismatch is pending
        // and must stay at state 0.
        int a = 0, b = Enumerable.Range(1, 7).First(i => Card(i).cardValue != Card(0).cardValue);
        int c = Enumerable.Range(1, 7).First(i => i != b);
        Do("click card" + a, "click card" + b, "click card" + c);
        Assert.True(Saw("play tryagain"));
        Assert.Equal(0, Card(c).state);
        // After 1 s the mismatched pair turns back: a shows cardBack and b returns to state 0.
        // Only then does a tap on c turn it.
        Do("wait 1");
        Assert.Equal("cardBack", Object("card" + a).GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.Equal(0, Card(b).state);
        Do("click card" + c);
        Assert.Equal(1, Card(c).state);
        // Leaving while a pair is compared leaves no comparison pending for the next cards.
        Do("click card" + a, "press gameManager.back", "press levelscreen.levelscreens 9", "wait 8.1", "click card0");
        Assert.Equal(1, Card(0).state);
    }

    [Fact]
    public void TheFourthRoundShowsThePopupInsteadOfAnotherRound()
    {
        Start();
        // A countapp of 3 makes this win the fourth round. After 14.1 s the level is still 9, the
        // popup shows and countapp is reset to 0.
        PlayerPrefs.SetInt("countapp", 3);
        Scene(9);
        Do("wait 2");
        MatchAll();
        Do("wait 14.1");
        Assert.Equal(9, Application.loadedLevel);
        Assert.True(Saw("show goodjobpopup"));
        Assert.Equal(0, PlayerPrefs.GetInt("countapp"));
        // Pressing nextbtn on the popup traces an interstitial being shown and loads level 1.
        Do("press gameManager.nextbtn");
        Assert.Contains(Driver.Lines, l => l.StartsWith("interstitial") && l.EndsWith("shown"));
        Assert.Equal(1, Application.loadedLevel);
    }
}
