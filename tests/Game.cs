// Test helpers: a scene loaded through the player's scene building, frames, and what was printed.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static StringWriter Output;

    /// <summary>Loads the scene as the player does and runs its first frame; a fresh start unless prefs are kept.</summary>
    public static void Load(string scene, bool keepPrefs = false)
    {
        if (!keepPrefs) PlayerPrefs.DeleteAll();
        AudioListener.volume = 1;
        Engine.quitting = false;
        Player.realTime = false;
        Output = new StringWriter();
        Console.SetOut(Output);
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    public static GameObject Get(string name) => Engine.Objects.First(o => o.name == name);
    public static T Get<T>(string name) => Get(name).GetComponent<T>();
    public static string Sprite(string name) => Get<SpriteRenderer>(name).sprite?.name;
    public static float Alpha(string name) => Get<SpriteRenderer>(name).color.a;
    public static Vector3 At(string name) => Get(name).transform.position;

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 2);
        Assert.Equal(expected.y, actual.y, 2);
    }

    /// <summary>Runs frames, pausing in real time, until the condition holds (downloads arrive in real time).</summary>
    public static void Until(Func<bool> condition, int seconds = 10)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (!condition() && DateTime.Now < end) { Engine.Frame(); System.Threading.Thread.Sleep(5); }
        Assert.True(condition());
    }
}
