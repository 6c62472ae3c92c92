/*
 * Turns one command line into input for Driver, so the scene's scripts react as they would to a
 * player. A press calls a named method inside one frame, a click or drag plays out pointer down,
 * moves and up over several frames, and a key or wait steps frames. Names must match Driver's
 * objects exactly and must be active, except for where. A malformed line or a missing object
 * becomes an indented output message instead of an exception.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's commands: press NAME.METHOD [N], click X Y, click NAME, drag NAME X Y,
/// drag NAME TARGET, key Escape, wait S and where NAME.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing.
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        try
        {
            switch (w[0])
            {
                case "press": Press(w[1], w.Length > 2 ? int.Parse(w[2]) : null); break;
                case "click":
                    // Two words after click are coordinates: "click 1.5 -2" taps the world point
                    // (1.5, -2, 0) and presses no Button. A single word is an object name, tapped
                    // at that object's position.
                    GameObject target = w.Length > 2 ? null : Find(w[1]);
                    Click(target?.transform.position ?? Point(w[1], w[2]), target);
                    break;
                case "drag": Drag(Find(w[1]).transform.position, w.Length > 3 ? Point(w[2], w[3]) : Find(w[2]).transform.position); break;
                case "key": Driver.Key(Enum.Parse<KeyCode>(w[1])); break;
                case "wait": Driver.Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
                case "where":
                    // The rest of the line is the name, so it may contain spaces, and inactive
                    // objects are found too.
                    string name = string.Join(' ', w[1..]);
                    GameObject o = Driver.Objects.FirstOrDefault(x => x.name == name) ?? throw new ArgumentException("no object " + name);
                    Say($"{o.name} at {o.transform.position}, {(o.activeInHierarchy ? "active" : "inactive")}");
                    break;
                default: Say("unknown command: " + line); break;
            }
        }
        catch (Exception e) when (e is ArgumentException or IndexOutOfRangeException or FormatException)
        {
            // A missing word (IndexOutOfRangeException), a bad number, an unknown key name or a
            // failed lookup is reported here; any other exception leaves Run.
            Say(e.Message);
        }
    }

    static void Press(string target, int? n)
    {
        // Splits at the last dot, so "Menu.Panel.Open 3" calls Open(3) on Menu.Panel.
        string name = target.Substring(0, Math.Max(0, target.LastIndexOf('.')));
        string method = target.Substring(target.LastIndexOf('.') + 1);
        object[] args = n.HasValue ? new object[] { n.Value } : new object[0];
        foreach (GameObject o in Driver.Objects.Where(o => o.name == name && o.activeInHierarchy).ToList())
        {
            Button button = o.GetComponent<Button>();
            // A disabled Button ends the search with a message, even if a later object with the
            // same name could take the call.
            if (button != null && !button.enabled) { Say(name + " does not take clicks now"); return; }
            foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = b.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                // Only the first component with a public method of that name and argument count is
                // called, as the UI action of a single frame.
                if (m != null) { Driver.Frame(() => m.Invoke(b, args)); return; }
            }
        }
        throw new ArgumentException($"no active {name} has {method}");
    }

    /// <summary>A tap lasts a few frames; a button under it is clicked on release.</summary>
    static void Click(Vector3 p, GameObject o)
    {
        Button button = o?.GetComponent<Button>();
        Driver.PointerDown(p);
        Driver.PointerMove(p);
        Driver.PointerMove(p);
        // The two moves keep the pointer held so OnMouseDrag fires. onClick is handed over only on
        // release, and only when the Button is enabled.
        Driver.PointerUp(p, button != null && button.enabled ? button.onClick.Invoke : null);
    }

    /// <summary>The pointer moves over 20 frames and rests 20 more before it is released.</summary>
    static void Drag(Vector3 from, Vector3 to)
    {
        Driver.PointerDown(from);
        for (int i = 1; i <= 40; i++) Driver.PointerMove(Vector3.Lerp(from, to, i / 20f));
        Driver.PointerUp(to);
    }

    static GameObject Find(string name) =>
        Driver.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? throw Missing(name);

    static ArgumentException Missing(string name) => new ArgumentException("no active object " + name);

    static Vector3 Point(string x, string y) =>
        new Vector3(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture), 0);

    /// <summary>
    /// Nine spaces line the message up with the text of trace lines, which start with a seven-wide
    /// time and two spaces.
    /// </summary>
    static void Say(string text) => Driver.Output?.WriteLine("         " + text);
}
