/*
 * Plays scene 5, where family pieces are dragged onto their shadows, and scene 6, where the active
 * member's balloons are tapped to fill its score. Piece finds whichever piece is waiting, and
 * Member reads its family name from the object name. Balloon picks an untapped balloon at least
 * 1.5 units from the others so that a tap can hit only it. Scores, the active member and the visit
 * count live in PlayerPrefs, which the tests both read and set.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class ShadowBalloonTests
{
    /// <summary>
    /// Order matters: a member's index here is the number of its texts object.
    /// </summary>
    static readonly string[] Family = { "baby", "sis", "bro", "mom", "dad" };

    /// <summary>The piece waiting to be dragged, whichever member it is.</summary>
    static GameObject Piece() => WaitFor(o => o.name.EndsWith("piece(Clone)") || o.name.EndsWith("box(Clone)"), 5);

    /// <summary>
    /// Matches by name prefix, so "sispiece(Clone)" gives "sis". First throws if no member matches.
    /// </summary>
    static string Member(GameObject piece) => Family.First(m => piece.name.StartsWith(m));

    [Fact]
    public void EveryMemberCanBePlacedOnItsShadowAndTheFifthEndsTheGame()
    {
        Start();
        Scene(5);
        string first = Member(Piece());
        // The first piece's indicator is active as soon as the scene starts.
        Assert.True(Object(first + "indi").activeSelf);
        for (int i = 0; i < 5; i++)
        {
            GameObject piece = Piece();
            string m = Member(piece);
            Vector3 at = piece.transform.position;
            // Dragging the hand must neither move the piece nor destroy it and respawn its box.
            Do("drag hand 4 0");
            Assert.Equal(at, piece.transform.position);
            Assert.False(Saw($"destroy {piece.name}") || Saw($"spawn {m}box(Clone)"));
            Do($"drag {piece.name} {m}shadow", "wait 0.02");
            // The placed copy is parented under the hand object.
            Assert.Equal("hand", Object(m + "placed(Clone)").transform.parent.name);
            Assert.True(Saw("play Particalsound") && Saw("play " + m + "s") && Saw("spawn partical(Clone)"));
            Assert.Equal(0, Count(m + "shadow"));
            // The member's text stays up for about three seconds, so the 3.1 s wait finds it
            // hidden again.
            Assert.True(Object("texts" + System.Array.IndexOf(Family, m)).activeSelf);
            Do("wait 3.1");
            Assert.False(Object("texts" + System.Array.IndexOf(Family, m)).activeSelf);
            Do("wait 0.5");
        }
        // After five placements the movehand animator's move flag is set, and the shared ending is
        // checked for 10 s, nextbtn1 and level 6.
        Assert.True(Object("movehand").GetComponent<Animator>().GetBool("move"));
        EndsInBalloonsAndThePopup(10, "shadowgamemanger.nextbtn1", 6);
    }

    [Fact]
    public void APieceDroppedOffItsShadowComesBackFromTheBox()
    {
        Start();
        Scene(5);
        GameObject piece = Piece();
        string m = Member(piece);
        // A drop at (3, -3), away from the shadow, destroys the piece and spawns a box copy. The
        // copy sits at (-6, -3.5, 0), compared as strings at Vector3's printed precision.
        Do($"drag {piece.name} 3 -3");
        Assert.True(Saw($"spawn {m}box(Clone)") && Saw($"destroy {m}piece(Clone)"));
        Assert.Equal(new Vector3(-6, -3.5f, 0).ToString(), Object(m + "box(Clone)").transform.position.ToString());
        Assert.Equal(1, Count(m + "shadow"));
        Do($"drag {m}box(Clone) {m}shadow");
        Assert.Equal(1, Count(m + "placed(Clone)"));
    }

    /// <summary>An untapped balloon of that tag on screen, clear of the others.</summary>
    static GameObject Balloon(string tag) => WaitFor(o => o.tag == tag && o.transform.position.y > -3.5f
        && o.transform.position.y < 3 && o.GetComponent<SpriteRenderer>().sprite.name.EndsWith("1")
        && !Driver.Objects.Any(b => b != o && b.tag.EndsWith("balloon") && Vector3.Distance(b.transform.position, o.transform.position) < 1.5f));

    [Fact]
    public void TheActiveMembersBalloonsScoreAndOthersAreWrong()
    {
        Start();
        Scene(6);
        // Scene 6 starts with member 1 active, showing strip1 and playing its sound.
        Assert.Equal(1, PlayerPrefs.GetInt("activeobject"));
        Assert.True(Object("strip1").activeSelf && Saw("play sounds1"));
        Do("wait 4");
        Assert.True(Object("sisslider").activeSelf);
        GameObject right = Balloon("sisballoon");
        Tap(right);
        // One right tap adds 10 to sis, moves its slider to 10 and swaps the sprite to the 2
        // variant.
        Assert.Equal(10, PlayerPrefs.GetInt("sis"));
        Assert.True(Saw("slider sisslider = 10") && Saw($"sprite {right.name} = sisballoon2") && Saw("play tapBalloon"));
        Assert.Contains(Driver.Lines, l => l.StartsWith("play vocals"));
        GameObject wrong = Balloon("dadballoon");
        Tap(wrong);
        // A wrong balloon takes the 3 sprite, scores nothing and is destroyed within half a
        // second.
        Assert.True(Saw($"sprite {wrong.name} = dadballoon3") && Saw("play Wrong"));
        Assert.Equal(0, PlayerPrefs.GetInt("dad"));
        Do("wait 0.5");
        Assert.True(Saw("destroy " + wrong.name));
    }

    [Fact]
    public void ABalloonMeetingTheTopTriggerDisappears()
    {
        Start();
        Scene(6);
        // A balloon above y 4.5 is gone within 0.3 s, before it reaches y 6.
        GameObject top = WaitFor(o => o.name.EndsWith("balloon(Clone)") && o.transform.position.y > 4.5f);
        Do("wait 0.3");
        Assert.True(top.transform.position.y < 6);
        Assert.DoesNotContain(top, Driver.Objects);
    }

    [Fact]
    public void AFullScoreReloadsForTheNextMemberUntilTheSixthVisit()
    {
        Start();
        Scene(6);
        // Starting at 90, one tap brings sis to 100 (90 + 10). That reloads with countapp 2 and
        // member 2 active, and sis is reset to 0.
        PlayerPrefs.SetInt("sis", 90);
        Tap(Balloon("sisballoon"));
        Do("wait 0.02");
        Assert.Equal(2, PlayerPrefs.GetInt("countapp"));
        Assert.Equal(2, PlayerPrefs.GetInt("activeobject"));
        Assert.Equal(0, PlayerPrefs.GetInt("sis"));
        Assert.True(Object("strip2").activeSelf);
        // With countapp set to 5, the restart reload shows nextbtn instead of strip3, and nextbtn1
        // loads level 7.
        PlayerPrefs.SetInt("countapp", 5);
        Do("press gamemangerballoon.restart", "wait 0.02");
        Assert.True(Object("nextbtn").activeSelf);
        Assert.False(Object("strip3").activeSelf);
        Do("press gamemangerballoon.nextbtn1");
        Assert.Equal(7, Application.loadedLevel);
    }
}
