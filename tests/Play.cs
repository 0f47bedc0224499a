// The tests' player: a fresh scene on a temporary copy of src/Assets, the mouse in world units turned into pixels, and the sounds heard.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected readonly GameScene Scene;
    readonly StringWriter heard = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly CultureInfo culture = CultureInfo.CurrentCulture;
    readonly string folder = Path.Combine(Path.GetTempPath(), "line-game-" + Guid.NewGuid());

    protected Play()
    {
        // Four levels up from bin/<configuration>/<framework>/ is the repository root; the copy
        // lets tests write files such as haha.xml without touching src.
        CopyDirectory(Path.Combine(AppContext.BaseDirectory, "../../../../src/Assets"), Path.Combine(folder, "Assets"));
        // PlayerPrefs is static, so unlocks from one test would otherwise leak into the next.
        PlayerPrefs.DeleteAll();
        // Sounds and errors are printed to the console, so capturing it is how tests hear them.
        Console.SetOut(heard);
        Scene = GameScene.Load(folder);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        CultureInfo.CurrentCulture = culture;
        // The working folder is moved out first, since a working folder inside it can block the
        // delete on Windows.
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(folder, true);
    }

    protected static SceneCtrl Game => SceneCtrl.Instance;
    protected static LineCtrl3 Line => LineCtrl3.Instance;

    // What has been printed since the last call, sounds and errors alike.
    protected string Heard()
    {
        string text = heard.ToString();
        heard.GetStringBuilder().Clear();
        return text;
    }

    protected static void Mouse(float x, float y, bool held) => GameScene.Mouse(x, y, held);

    protected static void Click(Vector3 world)
    {
        Mouse(world.x, world.y, true);
        Mouse(world.x, world.y, false);
    }

    // Presses at the first point, drags in steps of 'step' through the others, and releases at the last.
    protected static void Drag(float step, params Vector3[] points)
    {
        Mouse(points[0].x, points[0].y, true);
        for (int i = 1; i < points.Length; i++)
        {
            Vector3 d = points[i] - points[i - 1];
            // n = ceil(length / step) keeps each move at or under step: a leg of 8 at step 1 takes
            // 8 moves, and a leg of zero length takes none.
            for (int k = 1, n = (int)Math.Ceiling(d.magnitude / step); k <= n; k++)
            {
                Vector3 p = points[i - 1] + d * ((float)k / n);
                Mouse(p.x, p.y, true);
            }
        }
        Vector3 end = points[points.Length - 1];
        Mouse(end.x, end.y, false);
    }

    protected static void Key(KeyCode key)
    {
        Input.PressKey(key);
        Engine.Frame();
    }

    // The title's start button, once it has come in, clicked: the game at the saved level.
    protected void StartGame()
    {
        // Three seconds bring the start button to rest at (20, -18); Heard() then drops the
        // title's sounds.
        Engine.Run(3);
        Click(Scene["StartBtn"].transform.position);
        Engine.Frame();
        Heard();
    }

    protected static Vector3 Paw(int i) => Game.PClone[i].transform.position;

    static void CopyDirectory(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
        {
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }
        foreach (string dir in Directory.GetDirectories(from))
        {
            CopyDirectory(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
