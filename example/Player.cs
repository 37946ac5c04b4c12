// The player's part that no registry serves: it loads Menu, runs frames at 30 a second and turns
// typed commands into the engine's messages (see README for the commands).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>Frames keep pace with real time in the player; tests run them at once.</summary>
    public static bool realTime;

    /// <summary>
    /// The main thread runs one frame per pass and takes at most one command before it. A
    /// background thread feeds console lines in, so frames keep running while no input arrives. The
    /// loop ends on quitting, or once input has closed and every line has been taken.
    /// </summary>
    public static void Main()
    {
        realTime = true;
        // LoadScene calls SceneBuilder, so the builder must be set first.
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene("Menu");
        var lines = new BlockingCollection<string>();
        // A background thread, so a ReadLine that is still waiting does not keep the process alive
        // after the loop ends.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            // IsCompleted turns true only after this call and once the remaining lines have also
            // been taken.
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        while (!Engine.quitting && !lines.IsCompleted)
        {
            if (lines.TryTake(out var line)) Run(line);
            Frame();
        }
        PlayerPrefs.Save();
    }

    public static void Frame()
    {
        if (Engine.quitting) return;
        Engine.Frame();
        // 33 ms per frame gives about 30 frames a second, matching the 1/30 s that each frame adds
        // to Time.time.
        if (realTime) Thread.Sleep(33);
    }

    public static void Run(string line)
    {
        // A blank line gives no words, so FirstOrDefault is null and nothing happens. An unknown
        // word prints the help text.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "tap": Tap(words[1]); break;
            case "click": Click(words[1]); break;
            case "drag": Drag(words[1], words[2]); break;
            // The key is added before a frame, so scripts see it through GetKeyDown in that frame,
            // and the frame then clears it. "key" followed by any other word falls through to the
            // help text.
            case "key" when words[1] == "escape": Input.pressed.Add(KeyCode.Escape); Frame(); break;
            // Invariant culture, so "0.5" reads as half a second whatever the locale.
            case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "show" when words.Length > 1: Show(Found(words[1])); break;
            // Without a name, only active objects are listed. With a name, hidden objects are
            // found too.
            case "show": foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy)) Show(go); break;
            case null: break;
            default: Engine.Log("commands: tap NAME, click [PANEL/]NAME, drag NAME TARGET, key escape, wait SECONDS, show [NAME]"); break;
        }
    }

    public static void Wait(float seconds)
    {
        // The frame count is seconds × 30, rounded up: wait 0.5 runs 15 frames, and wait 0.05
        // (1.5) runs 2.
        for (int i = 0; i < seconds * 30; i++) Frame();
    }

    /// <summary>A live object with an enabled collider, else null after saying why.</summary>
    static GameObject Tappable(string name)
    {
        var go = GameObject.Find(name);
        // GameObject.Find sees only active objects, and the collider must exist and be enabled.
        if (go != null && go.GetComponent<BoxCollider2D>()?.enabled == true) return go;
        Engine.Log(name + " can't be tapped");
        return null;
    }

    public static void Tap(string name)
    {
        var go = Tappable(name);
        if (go == null) return;
        go.SendMessage("OnMouseDown");
        // One frame runs between press and release, so Update and coroutines see the press before
        // OnMouseUp.
        Frame();
        go.SendMessage("OnMouseUp");
    }

    public static void Click(string path)
    {
        var names = path.Split('/');
        var go = GameObject.Find(names[0]);
        // The second name is searched only among the first object's direct children, which may be
        // inactive. The check below rejects hidden ones.
        if (go != null && names.Length > 1) go = go.transform.Find(names[1])?.gameObject;
        // The listeners run at once, and no frame follows, unlike tap.
        if (go != null && go.activeInHierarchy && go.GetComponent<Button>() != null) go.GetComponent<Button>().onClick.Invoke();
        else Engine.Log(path + " can't be clicked");
    }

    /// <summary>The pointer goes to the target's screen point, the tool follows, a frame runs, and the tool is let go.</summary>
    public static void Drag(string name, string target)
    {
        var go = Tappable(name);
        var to = GameObject.Find(target);
        if (go == null || to == null) return;
        // A handler that reads Input.mousePosition during OnMouseDrag sees the target's screen
        // point. The next frame's overlap check can then send OnTriggerEnter2D.
        Input.mousePosition = Camera.main.WorldToScreenPoint(to.transform.position);
        go.SendMessage("OnMouseDrag");
        Frame();
        go.SendMessage("OnMouseUp");
    }

    static GameObject Found(string name)
    {
        // Unlike GameObject.Find, this also finds inactive objects.
        var go = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go == null) Engine.Log("no " + name);
        return go;
    }

    static void Show(GameObject go)
    {
        if (go == null) return;
        var renderer = go.GetComponent<SpriteRenderer>();
        // A renderer with no sprite falls back to a UI Image's sprite. Alpha is printed only for
        // sprite renderers.
        var sprite = renderer?.sprite ?? go.GetComponent<Image>()?.sprite;
        Engine.Log(go.name + (go.activeInHierarchy ? "" : " (hidden)") + " at " + go.transform.position
            + ", sprite " + (sprite?.name ?? "none") + (renderer == null ? "" : ", alpha " + renderer.color.a.ToString("0.##", CultureInfo.InvariantCulture)));
    }
}
