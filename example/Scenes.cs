// The player's scene building, as the engine's scene files would do it: each scene's objects, the
// scripts of src/ on them, and their public fields filled. Art is missing: each sprite and clip is a
// blank placeholder named after its field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The stand-in server that api.url and qc.url point at.</summary>
    public static string Server = Environment.GetEnvironmentVariable("GAME_SERVER") ?? "http://localhost:8000/";

    static readonly Dictionary<string, int> listLengths = new Dictionary<string, int>
    {
        ["Eyes"] = 12, ["Hairs"] = 20, ["Blushs"] = 11, ["EyeLashBlushs"] = 11, ["EyeShadows"] = 11, ["Lips"] = 13,
    };
    static List<MonoBehaviour> scripts;
    static Dictionary<string, string> alias;
    static int slot;

    public static void Build(string scene)
    {
        scripts = new List<MonoBehaviour>(); alias = new Dictionary<string, string>(); slot = 0;
        Engine.Log("scene: " + scene);
        switch (scene)
        {
            case "Menu":
                Obj("screenWelcome");
                At(Obj("girlWelcome"), 4, -1.3f);
                Obj("speak").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                Tap("goButton", typeof(goButton));
                Tap("buttonPlay", typeof(buttonPlay));
                Tap("buttonSound", typeof(sounds));
                Tap("qc", typeof(qc));
                Add(Obj("services"), typeof(api), typeof(ManagerAPI), typeof(pub), typeof(StartUp), typeof(quitGame));
                break;
            case "GamePlay":
                Obj("room");
                At(Obj("door1"), -0.6f, 0.112f);
                At(Obj("door2"), 2.1f, 0.112f);
                Tap("buttonFacial", typeof(buttonFacial));
                Tap("buttonMakeup", typeof(buttonMakeup));
                Tap("buttonDressup", typeof(buttonDressup));
                Tap("buttonSpa", typeof(buttonSpa));
                Add(Obj("services"), typeof(showAdMobFull));
                Settings(typeof(ButtonBack));
                break;
            case "Facial":
                // No two colliders overlap at rest, and nothing stands in the tweezers' way back from the hairs.
                At(Tap("shower", typeof(Drag)), -1.34f, -3.2f).tag = "trimun";
                At(Tap("xoamun", typeof(moveXoamun)), -0.316f, -3.297f).tag = "xoamun";
                At(Tap("nhip", typeof(nholongmay)), 0.667f, -3.296f);
                At(Tap("xoaquang", typeof(xoaquangmat)), 1.626f, -3.29f);
                Obj("closeEyes1").SetActive(false);
                Obj("closeEyes2").SetActive(false);
                At(Tap("mun1", typeof(mun)), -1.1f, -0.9f);
                At(Tap("mun2", typeof(mun)), 1.3f, -0.9f);
                At(Tap("mun3", typeof(mun)), -0.4f, -1.7f);
                At(Tap("longmay1"), 0.45f, 1.7f).tag = "longmay";
                At(Tap("longmay2"), 0.9f, 1.7f).tag = "longmay";
                At(Tap("quangmat1"), -0.9f, 0.2f).tag = "quangmat";
                At(Tap("quangmat2"), 1.4f, 0.2f).tag = "quangmat";
                At(Tap("Eyes", typeof(Eyes)), -0.3f, 0.8f);
                Obj("eye3").SetActive(false);
                Tap("nextMakeup", typeof(nextMakeup));
                Settings(typeof(replayFacial));
                break;
            case "Makeup":
                Add(Obj("FaceController"), typeof(FaceController));
                Panels(null, "ScrollEyes", "EyePannel", "ScrollHairs", "HairPannel", "ScrollBlush", "BlushPannel",
                    "ScrollEyeLash", "EyeLashBlushPannel", "ScrollEyeShadow", "EyeShadowPanel", "ScrollLip", "LipPanel");
                Prefabs(("EyePrefab", typeof(EyeClick)), ("HairPrefab", typeof(HairClick)), ("BlushPrefab", typeof(BlushClick)),
                    ("EyeLashBlushPrefab", typeof(EyeLashBlushClick)), ("EyeShadowPrefab", typeof(EyeShadowClick)), ("LipPrefab", typeof(LipClick)));
                foreach (var tab in new[] { typeof(EyeBoxClick), typeof(CombsClick), typeof(blushButtonClick), typeof(EyelashClick), typeof(EyeShadowButton), typeof(LipButton) })
                    Ui(tab.Name, tab);
                Face();
                Tap("nextDressup", typeof(nextDressup));
                Settings(typeof(replayMakeup));
                break;
            case "Dressup":
                Add(Obj("DressController"), typeof(DressController));
                Panels(Obj("slidebar"), "ScrollCoat", "CoatPannel", "ScrollPant", "PantPannel", "ScrollNecklace", "NecklacePannel",
                    "ScrollEarring", "EarringPannel", "ScrollShoe", "ShoePannel");
                Prefabs(("CoatPrefab", typeof(CoatClick)), ("PantPrefab", typeof(PantsClick)), ("NecklacePrefab", typeof(NecklaceClick)),
                    ("EarringPrefab", typeof(EarringClick)), ("ShoePrefab", typeof(ShoesClick)));
                var tabs = new[] { typeof(CoatButton), typeof(PantButton), typeof(NecklaceButton), typeof(EarringButton), typeof(ShoeButton) };
                foreach (var tab in tabs) Tap(tab.Name, tab);
                Face();
                var preview = Obj("OutPutImg");
                Obj("View", true).transform.parent = preview.transform;
                Tap("CloseScreenshot", typeof(CloseScreenshot)).transform.parent = preview.transform;
                preview.SetActive(false);
                Tap("chupanh", typeof(chupanh));
                Ui("ButtonTackSceenShot", typeof(CaptureScreenShot));
                Settings(typeof(replayDressup));
                var hidden = tabs.Select(t => t.Name).Concat(new[] { "buttonSetting", "buttonHome", "buttonReplay", "buttonSound", "buttonBack" }).ToList();
                for (int i = 0; i < hidden.Count; i++) alias["button" + (i + 1)] = hidden[i];
                alias["img"] = "View";
                break;
        }
        foreach (var script in scripts) Fill(script);
        foreach (var pimple in scripts.OfType<mun>()) pimple.GetComponent<SpriteRenderer>().sprite = pimple.oldmun;
    }

    /// <summary>The object of that name in the scene being built, made as a plain sprite (or UI image) when missing.</summary>
    static GameObject Obj(string name, bool ui = false)
    {
        var go = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go != null) return go;
        go = new GameObject(name);
        if (ui) go.AddComponent<Image>(); else go.AddComponent<SpriteRenderer>();
        return go;
    }

    static GameObject Add(GameObject go, params Type[] types)
    {
        foreach (var t in types)
            scripts.Add((MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null));
        return go;
    }

    static GameObject At(GameObject go, float x, float y)
    {
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>A sprite button: a sprite, a sound and a collider, placed in the next free slot along the top.</summary>
    static GameObject Tap(string name, params Type[] types)
    {
        var go = Obj(name);
        go.AddComponent<AudioSource>();
        go.AddComponent<BoxCollider2D>();
        At(go, -2.4f + slot % 9 * 0.55f, 4.4f - slot / 9 * 0.6f);
        slot++;
        return Add(go, types);
    }

    /// <summary>A UI button: an image, a Button and a sound.</summary>
    static GameObject Ui(string name, params Type[] types)
    {
        var go = Obj(name, true);
        go.AddComponent<Button>();
        go.AddComponent<AudioSource>();
        return Add(go, types);
    }

    /// <summary>Scroll panels (the first one shown), each holding the panel that its thumbnails go in.</summary>
    static void Panels(GameObject holder, params string[] names)
    {
        for (int i = 0; i < names.Length; i += 2)
        {
            var scroll = Obj(names[i], true);
            scroll.transform.parent = holder?.transform;
            Obj(names[i + 1], true).transform.parent = scroll.transform;
            scroll.SetActive(i == 0);
        }
    }

    /// <summary>Thumbnail prefabs are assets, not live objects: they wait under an inactive holder.</summary>
    static void Prefabs(params (string name, Type click)[] prefabs)
    {
        var holder = Obj("Prefabs");
        holder.SetActive(false);
        foreach (var (name, click) in prefabs) Ui(name, click).transform.parent = holder.transform;
    }

    /// <summary>The face parts, each with the script that restores its stored makeup.</summary>
    static void Face()
    {
        Add(Obj("Eye"), typeof(EyeDressup));
        Add(Obj("Hair"), typeof(HairDressup));
        Add(Obj("Blush"), typeof(BlushDress));
        Add(Obj("EyeLashBlush"), typeof(EyelashDress));
        Add(Obj("EyeShadow"), typeof(eyeshadowDress));
        Add(Obj("Lip"), typeof(LipDress));
    }

    /// <summary>The settings button with the home, replay and sound buttons gathered under it, colliders off; and the back and quit scripts.</summary>
    static void Settings(Type replay)
    {
        At(Tap("buttonSetting", typeof(ButtonSetting)), -1.66f, 3.01f);
        foreach (var (name, type) in new[] { ("buttonHome", typeof(buttonHome)), ("buttonReplay", replay), ("buttonSound", typeof(sounds)) })
            At(Tap(name, type), -1.66f, 3.01f).GetComponent<BoxCollider2D>().enabled = false;
        if (replay != typeof(ButtonBack)) Tap("buttonBack", typeof(ButtonBack));
        Add(Obj("services"), typeof(quitGame));
    }

    /// <summary>Fills a script's public fields as a scene file would.</summary>
    static void Fill(MonoBehaviour script)
    {
        foreach (var f in script.GetType().GetFields())
        {
            if (f.IsStatic) continue;
            var t = f.FieldType;
            var target = alias.GetValueOrDefault(f.Name, f.Name);
            object v = t == typeof(GameObject) ? Obj(target)
                : t == typeof(Transform) ? Obj(target).transform
                : t == typeof(SpriteRenderer) ? Obj(target).GetComponent<SpriteRenderer>()
                : t == typeof(Image) ? Obj(target, true).GetComponent<Image>()
                : t == typeof(Button) ? Obj(target).GetComponent<Button>()
                : t == typeof(Sprite) ? new Sprite { name = f.Name }
                : t == typeof(AudioClip) ? new AudioClip { name = f.Name }
                : t.IsGenericType ? Entries(t, f.Name)
                : f.Name == "url" ? Server + (script is api ? "settings.xml" : "promotion.xml")
                : f.GetValue(script);
            f.SetValue(script, v);
        }
    }

    /// <summary>A list field: an entry's Demo and Img placeholders are named after the list and index; other lists start empty.</summary>
    static object Entries(Type listType, string name)
    {
        var list = (IList)Activator.CreateInstance(listType);
        var item = listType.GetGenericArguments()[0];
        if (item.GetField("Demo") == null) return list;
        for (int i = 0; i < listLengths.GetValueOrDefault(name, 4); i++)
        {
            var entry = Activator.CreateInstance(item);
            item.GetField("Demo").SetValue(entry, new Sprite { name = name + "[" + i + "].Demo" });
            item.GetField("Img").SetValue(entry, new Sprite { name = name + "[" + i + "]" });
            list.Add(entry);
        }
        return list;
    }
}
