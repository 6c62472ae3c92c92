using System;
using System.Collections.Generic;
using System.Reflection;
using Spine.Unity.Examples;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// One set-up per scene: the objects its scripts use and look up, wired as the scene would be.
/// Art is blank: sprites, materials and textures carry only a name.
/// </summary>
public static partial class Scenes
{
    static GameObject panel;

    public static void Register()
    {
        Driver.Register(0, StartScreen);
        Driver.Register(1, LevelScreen);
        Driver.Register(2, () => { Common(); Make("loading").AddComponent<loading>(); });
        RegisterGames();
    }

    static void StartScreen()
    {
        Common();
        Playareascript play = Fill(Make("Playareascript").AddComponent<Playareascript>());
        Hide(play.quitpopup, play.SoundOffImg);

        // The music outlives scene loads; backgroundsound destroys later copies.
        GameObject music = Make("backgroundsound");
        music.AddComponent<backgroundsound>().audioSource = music.AddComponent<AudioSource>();
        music.GetComponent<AudioSource>().playOnAwake = true;

        GameObject ads = Make("ads", "ads");
        ads.AddComponent<admobadsid>();
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        ads.AddComponent<moregameobject>();

        Post post = Make("Post").AddComponent<Post>();
        post.ads = Make("ads");
        post.ads.AddComponent<RawImage>();
        Fill(post);

        baby little = Make("baby", x: -6, y: -3).AddComponent<baby>();
        little.gameObject.AddComponent<BoxCollider2D>();
        little.babyinstate = Driver.Prefab("babyinstate");
    }

    static void LevelScreen()
    {
        ConstrainedCamera follow = Common().AddComponent<ConstrainedCamera>();
        follow.target = Make("levelpanel", x: 3, y: 1).transform;
        follow.offset = new Vector3(0, 0, -10);
        follow.min = new Vector3(-2, -2, -10);
        follow.max = new Vector3(2, 2, -10);
        Fill(Make("levelscreen").AddComponent<levelscreen>());
    }

    /// <summary>
    /// What every scene has: the camera, the more-games panel (active, so FindWithTag sees it) and
    /// the "More" object with moregames and moregameslink.
    /// </summary>
    static GameObject Common(bool balloons = false)
    {
        GameObject camera = Make("Main Camera", "MainCamera");
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);

        panel = Make("moregamecanvas", "moregamecanvas");
        GameObject more = Make("More", "More");
        more.AddComponent<moregames>();
        moregameslink link = Fill(more.AddComponent<moregameslink>(), ("title", 10), ("description", 10), ("ads", 10));
        link.morecanvas = panel;
        foreach (Text t in link.title) t.transform.parent = panel.transform;
        foreach (Text t in link.description) t.transform.parent = panel.transform;
        foreach (GameObject a in link.ads)
        {
            a.AddComponent<RawImage>();
            a.transform.parent = panel.transform;
            Hide(a);
        }
        if (balloons)
        {
            // Balloons can be tapped here; they vanish on meeting the trigger above the screen.
            Make("tapBalloon").AddComponent<AudioSource>();
            Make("Wrong").AddComponent<AudioSource>();
            BoxCollider2D top = Make("overballoon", "overballoon", 0, 6).AddComponent<BoxCollider2D>();
            top.size = new Vector2(30, 1);
            top.isTrigger = true;
        }
        return camera;
    }

    static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// Gives every empty GameObject, component, asset and array field of a script a new object
    /// named after the field; arrays get the lengths given, else five (one a family member).
    /// </summary>
    static T Fill<T>(T script, params (string field, int length)[] lengths)
    {
        var sizes = new Dictionary<string, int>();
        foreach (var (field, length) in lengths) sizes[field] = length;
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if (f.GetValue(script) != null || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
            if (f.Name == "moregamecanvas") f.SetValue(script, panel);
            if (f.FieldType.IsArray)
            {
                Array items = Array.CreateInstance(f.FieldType.GetElementType(), sizes.GetValueOrDefault(f.Name, 5));
                for (int i = 0; i < items.Length; i++) items.SetValue(New(f.FieldType.GetElementType(), f.Name + i), i);
                if (items.Length == 0 || items.GetValue(0) != null) f.SetValue(script, items);
            }
            else if (New(f.FieldType, f.Name) is object made) f.SetValue(script, made);
        }
        return script;
    }

    static object New(Type type, string name)
    {
        if (type == typeof(GameObject)) return Make(name);
        if (type == typeof(Transform)) return Make(name).transform;
        if (typeof(Component).IsAssignableFrom(type)) return Add(Make(name), type);
        if (typeof(Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
        {
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        return null;
    }
}
