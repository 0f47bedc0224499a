// The game's scene, as Unity's scene file would hold it: the objects, the game's scripts on them and their public fields.
// The example and the tests load it; the game then runs in its own folder (src/), as Unity runs in its project folder.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds the game's objects in code, sets the scripts' public fields to point at each other, and
/// keeps each object by name so the example and the tests can reach it.
/// </summary>
public class GameScene
{
    /// <summary>
    /// Keyed by object name. Make overwrites a repeated name, so only the last object made with
    /// that name can be looked up.
    /// </summary>
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    /// <summary>
    /// Throws KeyNotFoundException for a name that Make never stored.
    /// </summary>
    public GameObject this[string name] => objects[name];

    /// <summary>
    /// Gives the first component of type T on the named object, or default when it has none.
    /// </summary>
    public T Get<T>(string name) => objects[name].GetComponent<T>();

    // Builds and loads the scene; gameFolder is where Assets/ is found (src/ when not given).
    public static GameScene Load(string gameFolder = null)
    {
        // The working directory is changed for the whole process, so relative paths the game opens
        // later resolve from the game folder.
        Directory.SetCurrentDirectory(gameFolder ?? FindSrc());
        Engine.Reset();
        GameScene s = new GameScene();
        // This is the only camera made here, and Mouse converts points through it. Its
        // orthographicSize of 26.5 makes the view 53 units tall, which is 53/720 ≈ 0.0736 units
        // per pixel at the stub camera's 720-pixel height.
        GameObject camera = s.Make("Main Camera", null, 0, 0);
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 26.5f;

        // Ob and Paw are registered with Resources under their names and never placed under a
        // parent. Ob's transform also becomes ObPanelCtrl.ObPref below.
        GameObject ob = s.Prefab("Ob", 3);
        ob.AddComponent<ObCtrl>();
        s.Prefab("Paw", 2).AddComponent<PawCtrl>();

        // All game-wide scripts sit on this one object. The clips are AudioClips carrying only a
        // name.
        GameObject gameCtrl = s.Make("GameCtrl", null, 0, 0);
        SoundCtrl sound = gameCtrl.AddComponent<SoundCtrl>();
        sound.Background = Clip("Background");
        sound.Crack = Clip("Crack");
        sound.Vic = Clip("Vic");
        sound.Arrow = Clip("Arrow");
        sound.Begin = Clip("Begin");
        sound.Enter = Clip("Enter");
        sound.Cartoon = Clip("Cartoon");
        sound.Spring = Clip("Spring");
        gameCtrl.AddComponent<LevelInfo>();
        // These four references are kept because later lines give several of these scripts the
        // same transform or trail in one chained assignment.
        AnalysisLevel level = gameCtrl.AddComponent<AnalysisLevel>();
        SceneCtrl scene = gameCtrl.AddComponent<SceneCtrl>();
        Tip_Json tipJson = gameCtrl.AddComponent<Tip_Json>();
        Tip_Xml tipXml = gameCtrl.AddComponent<Tip_Xml>();

        GameObject enter = s.Make("EnterGame", null, 0, 0);
        GameObject name = s.Make("GameName", enter, 0, 8);
        name.transform.localScale = new Vector3(53, 33, 0);
        name.AddComponent<tk2dSprite>();
        GameNameCtrl nameCtrl = name.AddComponent<GameNameCtrl>();
        // StartBtn and ShareBtn start inactive. A click on StartBtn must land inside its circle of
        // radius 4 around (20, -18).
        GameObject startBtn = s.Make("StartBtn", enter, 20, -18, false);
        startBtn.AddComponent<tk2dSprite>();
        startBtn.AddComponent<CircleCollider2D>().radius = 4;
        startBtn.AddComponent<StartBtnCtrl>();
        nameCtrl.StartBtn = startBtn.transform;
        nameCtrl.ShareBtn = s.Make("ShareBtn", enter, -20, -18, false).transform;
        s.Make("Star", enter, -30, 20).AddComponent<tk2dSprite>();
        // The object is looked up again by name because the chained call on the line above
        // returned the sprite, not the object.
        s["Star"].AddComponent<Star>();
        s.Make("Light", enter, 0, 26).AddComponent<LightRotCtrl>();

        // MainGame starts inactive. StartBtnCtrl.OnMouseUp turns it on and turns EnterGame off.
        GameObject main = s.Make("MainGame", null, 0, 0, false);
        GameObject line = s.Make("Line", main, 46, 26);
        // Make always puts z at 0, so Line's position is set again with z -2, nearer the camera at
        // z -10.
        line.transform.localPosition = new Vector3(46, 26, -2);
        // All three scripts get one and the same TrailRenderer.
        scene.Line = tipJson.Line = tipXml.Line = line.AddComponent<TrailRenderer>();
        line.AddComponent<LineCtrl3>();
        line.AddComponent<CircleCollider2D>().radius = 0.5f;
        level.PawPaw = s.Make("PawPaw", main, 0, 0).transform;
        level.Obstacle = s.Make("Obstacle", main, 0, 0).transform;
        GameObject obPanel = s.Make("ObPanel", main, 0, 0, false);
        obPanel.AddComponent<ObPanelCtrl>().ObPref = ob.transform;
        level.ObPanel = scene.ObPanel = obPanel.transform;
        GameObject guide = s.Make("Guide", main, 0, 0, false);
        level.Guide = scene.Guide = guide.transform;
        GameObject hand = s.Make("Hand", guide, -27, -7);
        hand.AddComponent<tk2dSprite>();
        hand.AddComponent<Hand>();
        GameObject buttons = s.Make("Buttons", main, 0, 0);
        scene.Buttons = tipJson.Buttons = tipXml.Buttons = buttons.transform;
        // LockBt gets the plain Collider, whose enabled flag SceneCtrl holds as LockBtCol.
        // CPPanelCtrl turns it back on after a level change.
        GameObject lockBt = s.Make("LockBt", buttons, 0, -22);
        scene.LockBtCol = lockBt.AddComponent<Collider>();
        scene.LockBt = tipJson.LockBt = tipXml.LockBt = lockBt.transform;
        // Add and Min sit at x 42 and -42 on the y -22 row, with Next of +1 and -1.
        scene.Add = s.Arrow("Add", buttons, 42, 1);
        scene.Min = s.Arrow("Min", buttons, -42, -1);
        GameObject shadow = s.Make("Shadow", main, 0, 0, false);
        shadow.AddComponent<tk2dSprite>();
        shadow.AddComponent<ShadowCtrl>();
        scene.Shadow = shadow.transform;
        // The CheckPoint panel starts inactive. Each time it is activated, CPPanelCtrl.OnEnable
        // starts the delayed level change.
        scene.CheckPoint = s.Make("CheckPoint", main, 0, 0, false).transform;
        s["CheckPoint"].AddComponent<CPPanelCtrl>();
        scene.Raiders = s.Make("Raiders", main, 0, 0, false).transform;
        s.Make("Cloud", main, -10, 20).AddComponent<Cloud>();
        s.Make("NC1", main, 22, -27).AddComponent<NearCloudCtrl>();
        s.Make("NC2", main, -47, -25).AddComponent<NearCloudCtrl>();
        Leaf leaf = s.Make("Leaf", main, 0, 0).AddComponent<Leaf>();
        leaf.L1 = s.Make("L1", leaf.gameObject, -40, 20).AddComponent<Animator>();
        leaf.L2 = s.Make("L2", leaf.gameObject, -35, 22).AddComponent<Animator>();
        // L1 and L2 start active, while L3 and L4 start inactive.
        leaf.L3 = s.Make("L3", leaf.gameObject, 35, 22, false).AddComponent<Animator>();
        leaf.L4 = s.Make("L4", leaf.gameObject, 40, 20, false).AddComponent<Animator>();
        ParSysCtrl particles = s.Make("Particles", main, 0, 0).AddComponent<ParSysCtrl>();
        particles.d1 = s.Make("d1", particles.gameObject, 0, 0).AddComponent<ParticleSystem>();
        particles.p1 = s.Make("p1", particles.gameObject, 0, 0).AddComponent<ParticleSystem>();
        particles.p2 = s.Make("p2", particles.gameObject, 0, 0).AddComponent<ParticleSystem>();
        particles.star = s.Make("star", particles.gameObject, 0, 0).AddComponent<ParticleSystem>();
        scene.MainGame = main.transform;
        scene.EnterGame = enter.transform;

        // Up to here no root has sceneRoot set, so no object was activeInHierarchy and
        // AddComponent activated no script. The Ob and Paw prefabs are not passed to Load.
        Engine.Load(camera, gameCtrl, enter, main);
        return s;
    }

    // The host's mouse at a world position (turned into screen pixels through the camera), held or not, for one frame.
    public static void Mouse(float x, float y, bool held)
    {
        // A click takes two calls, held and then released, because each call runs a single frame
        // and Input reports a press or release in the frame after it changes. For example,
        // StartBtn at (20, -18) becomes pixels (20/0.0736 + 640, -18/0.0736 + 360) ≈ (912, 116).
        Input.SetMouse(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)), held);
        Engine.Frame();
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Positions are local to the parent, and z is always 0.
    /// </summary>
    GameObject Make(string name, GameObject parent, float x, float y, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        objects[name] = go;
        return go;
    }

    /// <summary>
    /// Ob's collider has radius 3 and Paw's has radius 2.
    /// </summary>
    GameObject Prefab(string name, float radius)
    {
        GameObject prefab = Make(name, null, 0, 0);
        prefab.AddComponent<tk2dSprite>();
        prefab.AddComponent<CircleCollider2D>().radius = radius;
        Resources.Register(name, prefab);
        return prefab;
    }

    /// <summary>
    /// Every arrow sits at y -22 under its parent, with a collider of radius 3. CpAndArrow.Next
    /// holds the step that the arrow's script is given.
    /// </summary>
    Transform Arrow(string name, GameObject parent, float x, int next)
    {
        GameObject arrow = Make(name, parent, x, -22);
        arrow.AddComponent<CircleCollider2D>().radius = 3;
        arrow.AddComponent<CpAndArrow>().Next = next;
        return arrow.transform;
    }

    /// <summary>
    /// Walks up from the app's base directory to the first ancestor holding
    /// src/Assembly-CSharp.csproj. It throws when the filesystem root is passed without finding
    /// one.
    /// </summary>
    static string FindSrc()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            if (File.Exists(Path.Combine(d.FullName, "src", "Assembly-CSharp.csproj")))
            {
                return Path.Combine(d.FullName, "src");
            }
        }
        throw new DirectoryNotFoundException("src/ of the game");
    }
}
