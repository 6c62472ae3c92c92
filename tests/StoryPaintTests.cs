/*
 * Plays the story scene 3 and the paint scene 4 through to their endings, then checks a few small
 * behaviours on the start screen and in scene 7. Timing comes from waits, and results come from
 * recorded lines, object states and the camera sizes.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class StoryPaintTests
{
    [Fact]
    public void StoryRunsItsViewsAndEndsInBalloonsAndTheGoodJobPanel()
    {
        Start();
        Scene(3);
        // The main camera zooms out past 4.5 by 6 s and back in by 10 s. Camera.main then becomes
        // the story camera, which is below 5 at 16 s.
        Camera main = Object("maincamera").GetComponent<Camera>(), story = Object("camera").GetComponent<Camera>();
        // Background music stays silent during the story.
        Assert.False(Object("backgroundsound").GetComponent<AudioSource>().isPlaying);
        Do("wait 6");
        Assert.True(main.orthographicSize > 4.5f);
        Do("wait 4");
        Assert.True(main.orthographicSize < 4.5f);
        Assert.Same(story, Camera.main);
        Do("wait 6");
        Assert.True(story.orthographicSize < 5);
        Do("wait 82");
        // Each "show view" line ends in a number after nine characters. Views 2 to 25 must appear
        // in order, all except 8 and 14.
        int[] shown = Driver.Lines.Where(l => l.StartsWith("show view")).Select(l => int.Parse(l.Substring(9))).ToArray();
        Assert.Equal(Enumerable.Range(2, 24).Where(v => v != 8 && v != 14), shown);
        GameObject balloon = WaitFor(o => o.name.StartsWith("rhymsballoon") && o.transform.position.y > -3);
        Tap(balloon);
        // The first 13 characters are "rhymsballoon" plus one more, giving the sprite's base name,
        // which is followed by 2 after a tap.
        Assert.True(Saw($"sprite {balloon.name} = {balloon.name.Substring(0, 13)}2") && Saw("play tapBalloon"));
        // The good-job canvas is not shown yet, and within 13 s it appears with its sound.
        Assert.False(Saw("show maincanvas"));
        Do("wait 13");
        Assert.True(Saw("show maincanvas") && Saw("play goodjob"));
        Do("press gamemanger.next");
        Assert.Contains(Driver.Lines, l => l.StartsWith("interstitial") && l.EndsWith("shown"));
        // next shows an interstitial before level 4 loads.
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void PaintDrawsStrokesWithThePencilsAndEndsAfterAllFivePictures()
    {
        Start();
        Scene(4);
        Do("drag background0 3 2");
        // A drag starts a trail at its end point (3, 2, 0). A bare click adds none, so the count
        // stays at 1.
        Assert.Equal(new Vector3(3, 2, 0).ToString(), Object("trail(Clone)").transform.position.ToString());
        Do("click 1 1");
        Assert.Equal(1, Count("trail(Clone)"));
        // Pencil 3 sets the trail prefab's material to pencilMat2 and clears the Button flag on
        // buttonanim2, while buttonanim0 keeps it.
        Do("press Paint.PencilClickEvent 3");
        TrailRenderer pencil = Driver.Objects.First(o => o.name == "Paint").GetComponent<Paint>().trailprefab.GetComponent<TrailRenderer>();
        Assert.Equal("pencilMat2", pencil.material.name);
        Assert.False(Object("buttonanim2").GetComponent<Animator>().GetBool("Button"));
        Assert.True(Object("buttonanim0").GetComponent<Animator>().GetBool("Button"));
        Do("press Paint.eraser");
        Assert.Equal("eraser", pencil.material.name);
        // Switching to another picture removes all trails.
        Do("press Paint.dad");
        Assert.Equal(0, Count("trail(Clone)"));
        // Opening every picture leaves background4 showing. The ending then follows at 9.1 s with
        // nextbtn1 and level 5.
        Do("press Paint.mom", "press Paint.bro", "press Paint.sis", "press Paint.baby");
        Assert.True(Object("background4").activeSelf && !Object("background0").activeSelf);
        EndsInBalloonsAndThePopup(9.1f, "Paint.nextbtn1", 5);
    }

    [Fact]
    public void PaintKeepsTheBalloonsBackUntilEveryPictureWasOpened()
    {
        Start();
        Scene(4);
        // Opening dad twice covers only four pictures, so after 16 s no balloon has spawned and no
        // popup is shown.
        Do("press Paint.dad", "press Paint.mom", "press Paint.bro", "press Paint.sis", "press Paint.dad", "wait 16");
        Assert.DoesNotContain(Driver.Lines, l => l.StartsWith("spawn") && l.Contains("balloon(Clone)"));
        Assert.False(Saw("show goodjobpopup"));
    }

    [Fact]
    public void SmallPartsDoTheirOneJob()
    {
        Start();
        Do("click baby");
        // Clicking baby replaces it with a babyinstate copy at (-6, -3, 0).
        Assert.True(Saw("spawn babyinstate(Clone)") && Saw("destroy baby"));
        Assert.Equal(new Vector3(-6, -3, 0).ToString(), Object("babyinstate(Clone)").transform.position.ToString());
        Do("press Playareascript.Playbtn", "wait 2");
        Vector3 camera = Camera.main.transform.position;
        Assert.Equal(new Vector3(2, 1, -10).ToString(), camera.ToString());
        // Going back and forth between screens leaves a single ads-tagged object.
        Do("press levelscreen.back", "press Playareascript.Playbtn", "press levelscreen.back");
        Assert.Single(Driver.Objects, o => o.tag == "ads");
        Scene(7);
        Do("press gamemangerdressup.selectbabycloth 1");
        Assert.True(Saw("spawn paritcal(Clone)"));
        // The cloth particle is still there at 0.7 s and gone by 0.9 s.
        Do("wait 0.7");
        Assert.Equal(1, Count("paritcal(Clone)"));
        Do("wait 0.2");
        Assert.Equal(0, Count("paritcal(Clone)"));
    }
}
