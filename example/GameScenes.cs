/*
 * Builds the objects each game scene from 3 to 9 needs, registered with Driver, so the game's
 * manager scripts find their fields filled when the scene loads. Each set-up creates a manager
 * component and wires prefabs and helper objects into its public fields, directly or through Add
 * and Set. It then hides what the game only shows later. Prefabs from Driver.Prefab stay outside
 * the scene and are copied when the scripts instantiate them. Set skips any field the target type
 * lacks, so one wiring loop serves several script types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The set-ups of the game scenes, 3 to 9.</summary>
public static partial class Scenes
{
    static readonly string[] Family = { "baby", "sis", "bro", "mom", "dad" };

    static void RegisterGames()
    {
        // Driver runs each set-up while loading that index, after the previous scene's
        // non-persistent objects are gone.
        Driver.Register(3, Story);
        Driver.Register(4, Drawing);
        Driver.Register(5, ShadowMatch);
        Driver.Register(6, BalloonPop);
        Driver.Register(7, DressUp);
        Driver.Register(8, Puzzle);
        Driver.Register(9, MemoryCards);
    }

    static void Story()
    {
        // Common(true) returns an object carrying a Camera; here it becomes the story's main
        // camera, with a half height of 3.
        GameObject main = Common(true);
        main.name = "maincamera";
        main.GetComponent<Camera>().orthographicSize = 3;
        main.AddComponent<CameraZoomOut>();
        // The story camera is tagged MainCamera but starts inactive, so Camera.main does not
        // return it until a script activates it.
        GameObject story = Make("camera", "MainCamera");
        story.AddComponent<Camera>();
        story.AddComponent<CameraZoomIn>();
        story.transform.position = new Vector3(0, 0, -10);
        story.SetActive(false);

        gamemanger g = Make("gamemanger").AddComponent<gamemanger>();
        g.maincamera = main;
        g.camera = story;
        // Because a script type is given, these rhyme balloons all get rhymsballoon and are not
        // tagged, unlike the family balloons.
        g.balloons = Balloons(g, typeof(rhymsballoon), "rhymsballoon0", "rhymsballoon1", "rhymsballoon2", "rhymsballoon3", "rhymsballoon4");
        Fill(g);
        // Fields view2 to view25 are read by name, so each must exist as a public field of
        // gamemanger and hold an object by this point.
        for (int v = 2; v <= 25; v++) Hide((GameObject)typeof(gamemanger).GetField("view" + v).GetValue(g));
        Hide(g.insidesitting1, g.insidesitting2, g.playviewmain, g.playview2, g.playview0);
        Hide(g.background1, g.background2, g.background3, g.background4, g.background5, g.background6,
            g.background7, g.background8, g.Background9, g.Background10, g.maincanvas, g.partical);
    }

    static void Drawing()
    {
        Common(true);
        Paint p = Make("Paint").AddComponent<Paint>();
        p.trailprefab = Driver.Prefab("trail");
        // Tag and TrailRenderer are set on the prefab, so every copy Paint makes from it inherits
        // both.
        p.trailprefab.tag = "Trail";
        p.trailprefab.AddComponent<TrailRenderer>();
        p.balloons = FamilyBalloons(p);
        // Fill is given array sizes by field name: 31 pencil materials and 30 buttonanim entries.
        // The last material, index 30, is renamed eraser.
        Fill(p, ("pencilMat", 31), ("buttonanim", 30));
        p.pencilMat[30].name = "eraser";
        foreach (Button b in p.buttonanim) b.gameObject.AddComponent<Animator>();
        Hide(p.screenshotcanvas, p.goodjobpopup, p.Nextbtn);
    }

    static void ShadowMatch()
    {
        Common(true);
        shadowgamemanger s = Make("shadowgamemanger").AddComponent<shadowgamemanger>();
        // drags[i] and copies[i] line up with Family[i]. For example, the baby gets dragobject
        // with fields baby and babybox, and the sister gets dragsis with sister and sisterbox.
        Type[] drags = { typeof(dragobject), typeof(dragsis), typeof(dragbro), typeof(dragmom), typeof(dragdad) };
        string[] copies = { "baby", "sister", "brother", "mommy", "daddy" };
        GameObject effect = Driver.Prefab("partical");
        effect.AddComponent<destorypartical>();
        GameObject hand = Make("hand", "hand", 0, -2);
        for (int i = 0; i < 5; i++)
        {
            string m = Family[i];
            GameObject piece = Driver.Prefab(m + "piece"), box = Driver.Prefab(m + "box"), placed = Driver.Prefab(m + "placed");
            // All three prefabs of a member get the same drag script and a collider, so each of
            // them can be dragged and can hit the others.
            foreach (GameObject prefab in new[] { piece, box, placed })
            {
                object drag = Add(prefab, drags[i]);
                prefab.AddComponent<BoxCollider2D>();
                // The member field gets the placed prefab, and the partical field gets the shared
                // effect. The box field points a piece at its box, and points the box and placed
                // prefabs back at the piece.
                Set(drag, copies[i], placed);
                Set(drag, copies[i] + "box", prefab == piece ? box : piece);
                Set(drag, "partical", effect);
            }
            s.objects.Add(piece);
            // Shadows sit 3 apart along y = 2, at x = -6, -3, 0, 3 and 6 for i = 0 to 4. The hand
            // points, children of hand, sit 1 apart along y = -2, from -2 to 2.
            Make(m + "shadow", m, -6 + 3 * i, 2);
            Make("handpoint" + (i + 1), "point" + (i + 1), -2 + i, -2).transform.parent = hand.transform;
            Make(m + "s", m + "s").AddComponent<AudioSource>();
        }
        // instatepoint, babyboxpoint and boxpoint all share the spot (-6, -3.5).
        s.instatepoint = Make("instatepoint", x: -6, y: -3.5f);
        Make("babyboxpoint", "babyboxpoint", -6, -3.5f);
        Make("boxpoint", x: -6, y: -3.5f);
        Make("Particalsound").AddComponent<AudioSource>();
        s.balloons = FamilyBalloons(s);
        Fill(s);
        s.movehand.AddComponent<Animator>();
        Hide(s.texts);
        Hide(s.babyindi, s.sisindi, s.broindi, s.momindi, s.dadindi, s.welldone, s.fullpartical, s.NextBtn, s.goodjobpopup);
    }

    static void BalloonPop()
    {
        Common(true);
        gamemangerballoon g = Make("gamemangerballoon").AddComponent<gamemangerballoon>();
        g.balloons = FamilyBalloons(g);
        // slider and siders are parallel arrays: siders[i] is the Slider on slider[i] for
        // Family[i], ranging up to 100.
        g.slider = new GameObject[5];
        g.siders = new Slider[5];
        for (int i = 0; i < 5; i++)
        {
            g.slider[i] = Make(Family[i] + "slider");
            g.siders[i] = g.slider[i].AddComponent<Slider>();
            g.siders[i].maxValue = 100;
        }
        Fill(g);
        Hide(g.strip);
        // The sliders are hidden only after Fill, so they already exist when the game turns them
        // on.
        Hide(g.slider);
        Hide(g.nextbtn);
    }

    static void DressUp()
    {
        Common(true);
        gamemangerdressup d = Make("gamemangerdressup").AddComponent<gamemangerdressup>();
        d.balloons = FamilyBalloons(d);
        d.paritcal = Driver.Prefab("paritcal");
        d.paritcal.AddComponent<destorypartical>();
        Fill(d, ("clothofbaby", 4), ("clothofsis", 4), ("clothofbro", 4), ("clothofmom", 4), ("clothofdad", 4));
        foreach (GameObject o in d.scorrel) o.AddComponent<Animator>();
        // Each member has four clothes, and only the first of each stays visible.
        foreach (GameObject[] clothes in new[] { d.clothofbaby, d.clothofsis, d.clothofbro, d.clothofmom, d.clothofdad })
            Hide(clothes[1], clothes[2], clothes[3]);
        Hide(d.screenshotcanvas, d.fullpartical, d.goodjobpopup);
    }

    static void Puzzle()
    {
        Common(true);
        gamemangerpuzzel z = Make("gamemangerpuzzel").AddComponent<gamemangerpuzzel>();
        z.balloons = FamilyBalloons(z);
        GameObject effect = Driver.Prefab("particals");
        effect.AddComponent<destorypartical>();
        AudioSource[] vocals = { Make("vocal0").AddComponent<AudioSource>(), Make("vocal1").AddComponent<AudioSource>() };
        Make("Particalsound").AddComponent<AudioSource>();
        string[] names = { "kid", "sister", "brother", "mom", "dad" };
        // The 4-piece tray is one column at x = -6, y = 3, 1, -1, -3. The 6-piece tray is two
        // columns of three at x = -7 and -5, y = 3, 0.5, -2.
        z.puzzelposition = Grid("tray", 4, 4, -6, 3, 0, -2);
        z.puzzelposition6 = Grid("tray6_", 6, 3, -7, 3, 2, -2.5f);
        // The 4-piece slots are two columns of two at x = 2 and 4, y = 1 and -1. The 6-piece slots
        // are two columns of three at x = 1 and 3, y = 1, -1, -3.
        GameObject[] slots = Grid("slot", 4, 2, 2, 1, 2, -2), slots6 = Grid("slot6_", 6, 3, 1, 1, 2, -2);
        z.obj = new GameObject[5];
        z.obj6 = new GameObject[5];
        // Board appends each piece array in call order, two per character: index 2c is the 4-piece
        // board of names[c], and 2c + 1 is its 6-piece board.
        var boards = new List<GameObject[]>();
        for (int c = 0; c < 5; c++)
        {
            z.obj[c] = Board(names[c], 4, slots, z.puzzelposition, vocals, effect, boards);
            z.obj6[c] = Board(names[c] + "6_", 6, slots6, z.puzzelposition6, vocals, effect, boards);
        }
        z.puzzrlkid = boards[0]; z.puzzrlkid6 = boards[1];
        z.puzzelsister = boards[2]; z.puzzelsister6 = boards[3];
        z.puzzelbrother = boards[4]; z.puzzelbrother6 = boards[5];
        z.puzzelmom = boards[6]; z.puzzelmom6 = boards[7];
        z.puzzrldad = boards[8]; z.puzzrldad6 = boards[9];
        Fill(z);
        Hide(z.fourlevelcanvas, z.sixlevelcanvas, z.nextbtn, z.fullpartical, z.goodjobpopup);
    }

    /// <summary>A character's hidden board whose pieces wait off screen until they slide to the tray.</summary>
    static GameObject Board(string name, int size, GameObject[] slots, GameObject[] tray, AudioSource[] vocals,
        GameObject effect, List<GameObject[]> boards)
    {
        GameObject board = Make("board" + name);
        GameObject[] pieces = new GameObject[size];
        for (int i = 0; i < size; i++)
        {
            // Piece i starts at x = -12, level with tray spot i, so tray and slots need at least
            // size entries.
            pieces[i] = Make(name + i, x: -12, y: tray[i].transform.position.y);
            pieces[i].transform.parent = board.transform;
            pieces[i].AddComponent<BoxCollider2D>();
            legscript leg = pieces[i].AddComponent<legscript>();
            leg.point = slots[i];
            leg.point2 = tray[i];
            leg.vocals = vocals;
            leg.particals = effect;
        }
        // The pieces stay active themselves but are inactive in the hierarchy once their parent
        // board is hidden.
        boards.Add(pieces);
        board.SetActive(false);
        return board;
    }

    /// <summary>count points in columns of perColumn, from the top left.</summary>
    static GameObject[] Grid(string name, int count, int perColumn, float x, float y, float dx, float dy)
    {
        GameObject[] row = new GameObject[count];
        for (int i = 0; i < count; i++)
            row[i] = Make(name + i, x: x + dx * (i / perColumn), y: y + dy * (i % perColumn));
        return row;
    }

    static void MemoryCards()
    {
        Common(true);
        gameManager m = Make("gameManager").AddComponent<gameManager>();
        m.balloons = FamilyBalloons(m);
        m.cards = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            // The cards form two rows of four, at x = -4.5, -1.5, 1.5 and 4.5. Cards 0 to 3 sit at
            // y = 1.5 and cards 4 to 7 at y = -1.5.
            m.cards[i] = Make("card" + i, x: -4.5f + 3 * (i % 4), y: i < 4 ? 1.5f : -1.5f);
            m.cards[i].AddComponent<Image>();
            // The card's Button calls flipCard on the cardScript added in the same statement, so a
            // click flips that very card.
            m.cards[i].AddComponent<Button>().onClick.AddListener(m.cards[i].AddComponent<cardScript>().flipCard);
        }
        Fill(m, ("cardFace", 4));
        Hide(m.goodjobpopup);
    }

    /// <summary>The five family balloons: each scores for its own member.</summary>
    static GameObject[] FamilyBalloons(object manager) =>
        Balloons(manager, null, "babyballoon", "sisballoon", "broballoon", "momballoon", "dadballoon");

    /// <summary>
    /// Balloon prefabs with their sprites and a balloon-shaped collider, and the manager's five spawn
    /// points spread below the screen. The family balloons are tagged with their name.
    /// </summary>
    static GameObject[] Balloons(object manager, Type script, params string[] names)
    {
        // When no script is given, the script is picked by position, so the names must be at most
        // five and in this order.
        Type[] family = { typeof(balloons), typeof(balloonone), typeof(balloontwo), typeof(balloonthree), typeof(balloonfour) };
        GameObject[] prefabs = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            GameObject p = prefabs[i] = Driver.Prefab(names[i]);
            // Only balloons without an explicit script are tagged with their own name.
            if (script == null) p.tag = names[i];
            SpriteRenderer look = p.AddComponent<SpriteRenderer>();
            // The outline is a five-point shape 1.2 wide and 1.4 tall, relative to the balloon's
            // position.
            p.AddComponent<PolygonCollider2D>().points = new[]
                { new Vector2(-0.5f, -0.6f), new Vector2(0.5f, -0.6f), new Vector2(0.6f, 0.2f), new Vector2(0, 0.8f), new Vector2(-0.6f, 0.2f) };
            object b = Add(p, script ?? family[i]);
            Set(b, "spriteRenderer", look);
            // The sprites are named after the balloon with 1, 2 and 3 appended, for example
            // babyballoon1. They go into fields sprite1 to sprite3 where the script has them, and
            // the renderer starts with the first.
            Sprite[] sprites = { new Sprite { name = names[i] + 1 }, new Sprite { name = names[i] + 2 }, new Sprite { name = names[i] + 3 } };
            for (int k = 0; k < 3; k++) Set(b, "sprite" + (k + 1), sprites[k]);
            look.sprite = sprites[0];
        }
        // Spawn points point1 to point5 sit at y = -6 and x = -6, -3, 0, 3, 6, and each call makes
        // a new set.
        for (int i = 1; i <= 5; i++) Set(manager, "point" + i, Make("point" + i, x: -9 + 3 * i, y: -6));
        return prefabs;
    }

    static void Hide(params GameObject[] objects)
    {
        foreach (GameObject o in objects) o.SetActive(false);
    }

    /// <summary>
    /// Calls the generic AddComponent with a type chosen at run time and returns the new component
    /// as object.
    /// </summary>
    static object Add(GameObject o, Type component) =>
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(component).Invoke(o, null);

    static void Set(object target, string field, object value)
    {
        // Only public instance fields are found; a missing one is skipped without error.
        var f = target.GetType().GetField(field);
        if (f != null) f.SetValue(target, value);
    }
}
