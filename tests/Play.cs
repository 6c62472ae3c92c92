using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does and plays the example's commands.</summary>
static class Play
{
    /// <summary>With no promo server given, fetches go to a closed port on this machine and fail.</summary>
    public static void Start(string proxy = "http://127.0.0.1:9")
    {
        HttpClient.DefaultProxy = new WebProxy(proxy);
        Driver.Output = null;
        Driver.Reset();
        backgroundsound.exist = false;
        moregameobject.exist = false;
        Scenes.Register();
        Driver.Load(0);
    }

    public static void Do(params string[] commands)
    {
        foreach (string c in commands) Commands.Run(c);
    }

    public static bool Saw(string line) => Driver.Lines.Contains(line);

    public static GameObject Object(string name) => Driver.Objects.First(o => o.name == name);

    public static int Count(string name) => Driver.Objects.Count(o => o.name == name);

    /// <summary>A tap where the object is now.</summary>
    public static void Tap(GameObject o) =>
        Do(FormattableString.Invariant($"click {o.transform.position.x} {o.transform.position.y}"));

    /// <summary>Waits, a few frames at a time, for an object that fits, up to the given seconds.</summary>
    public static GameObject WaitFor(Func<GameObject, bool> fits, float seconds = 30)
    {
        for (float t = 0; t < seconds; t += 0.05f)
        {
            GameObject found = Driver.Objects.FirstOrDefault(o => o.activeInHierarchy && fits(o));
            if (found != null) return found;
            Do("wait 0.05");
        }
        throw new TimeoutException("nothing fits");
    }

    /// <summary>
    /// The ending the games share: balloons within the given seconds, the good-job popup five
    /// seconds later with no more balloons after it, and its next button leading to the next scene.
    /// </summary>
    public static void EndsInBalloonsAndThePopup(float seconds, string next, int nextScene)
    {
        Do(FormattableString.Invariant($"wait {seconds}"));
        Assert.True(Balloons() > 0);
        Assert.False(Saw("show goodjobpopup"));
        Do("wait 5");
        Assert.True(Saw("show goodjobpopup"));
        int balloons = Balloons();
        Do("wait 3");
        Assert.Equal(balloons, Balloons());
        Do("press " + next);
        Assert.Equal(nextScene, Application.loadedLevel);
    }

    static int Balloons() => Driver.Lines.Count(l => l.StartsWith("spawn") && l.Contains("balloon(Clone)"));

    /// <summary>Moves on to the given scene as the level chooser and the loading screen do.</summary>
    public static void Scene(int index)
    {
        Do("press Playareascript.Playbtn", $"press levelscreen.levelscreens {index}", "wait 6.1");
        Assert.Equal(index, Application.loadedLevel);
    }
}
