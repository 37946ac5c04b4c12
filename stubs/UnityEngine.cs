// Stand-in for the game engine (UnityEngine) that the scripts of src/ were written for. No registry
// serves the engine, so this holds only the members that src/ and the player use: objects and
// components, the lifecycle and messages, coroutines, one frame step, scenes, PlayerPrefs and input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The player's loop: one frame step, scene loading and quitting.</summary>
    public static class Engine
    {
        /// <summary>Builds the named scene's objects; set by the player.</summary>
        public static Action<string> SceneBuilder;
        public static bool quitting;
        internal static int frameCount;
        internal static List<GameObject> objects = new List<GameObject>();
        public static IReadOnlyList<GameObject> Objects => objects;
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static string pendingLevel;
        internal static bool pendingQuit, loading;
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        public static void Log(object message) { Console.WriteLine(message); }

        /// <summary>The current scene's objects go, the builder makes the named scene, then Awake runs.</summary>
        public static void LoadScene(string name)
        {
            objects.Clear(); coroutines.Clear(); touching.Clear();
            pendingLevel = null;
            Application.loadedLevelName = name;
            loading = true;
            try { SceneBuilder(name); } finally { loading = false; }
            AwakeLive();
        }

        public static void Frame()
        {
            frameCount++;
            // Time moves a fixed 1/30 s per frame whatever real time passed, unlike Unity, where
            // Time.time follows elapsed time.
            Time.time += 1f / 30f;
            foreach (var b in Live().Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
            foreach (var b in Live()) Send(b, "Update");
            StepCoroutines(false);
            Triggers();
            StepCoroutines(true);
            Input.pressed.Clear();
            if (pendingQuit) { pendingQuit = false; quitting = true; PlayerPrefs.Save(); }
            else if (pendingLevel != null) { var name = pendingLevel; pendingLevel = null; LoadScene(name); }
        }

        /// <summary>
        /// The enabled flag is not checked, so a disabled script still gets Start and Update here,
        /// unlike Unity.
        /// </summary>
        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        internal static void AwakeLive()
        {
            // While a scene is built, added scripts are not woken at once, unlike Unity's
            // AddComponent on an active object. LoadScene wakes them after the builder returns.
            if (loading) return;
            foreach (var b in Live())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
        }

        /// <summary>Calls a message, private or public, as a coroutine when it yields; an exception is printed and ends only this call.</summary>
        internal static void Send(MonoBehaviour b, string method, object arg = null)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { if (m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }) is IEnumerator routine) b.StartCoroutine(routine); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && c.Ready(endOfFrame) && !c.Step()) coroutines.Remove(c);
        }

        static void Triggers()
        {
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (live[i].Overlaps(live[j])) now.Add((live[i], live[j]));
            // Any two enabled overlapping boxes fire here, with no Rigidbody2D or isTrigger needed
            // as in Unity. No OnTriggerStay2D or OnTriggerExit2D is sent.
            foreach (var (a, b) in now.Where(p => !touching.Contains(p)))
            {
                a.gameObject.SendMessage("OnTriggerEnter2D", b);
                b.gameObject.SendMessage("OnTriggerEnter2D", a);
            }
            touching = now;
        }
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones a GameObject with a new copy of each component; Awake runs on the clone.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject;
            var clone = new GameObject(source.name + "(Clone)");
            clone.components.Clear();
            // The clone gets no children and no parent, unlike Unity, which copies the whole
            // hierarchy. Only a GameObject original works here.
            foreach (var c in source.components) clone.components.Add(c.CloneFor(clone));
            Engine.AwakeLive();
            return clone as T;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.AwakeLive();
            return c;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // No OnEnable or OnDisable is sent here, as Unity would send.
            if (value) Engine.AwakeLive();
            else Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            // When no script has the method, nothing is reported. Unity's SendMessage by default
            // logs an error.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, methodName, value);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneFor(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component CloneFor(GameObject owner)
        {
            var c = (MonoBehaviour)base.CloneFor(owner);
            c.awoken = c.started = false;
            return c;
        }

        /// <summary>Runs to the first yield at once; the frame step resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            if (c.Step()) Engine.coroutines.Add(c);
            return c;
        }

        public static void print(object message) { Engine.Log(message); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        object wait;
        float since;
        int frame;

        internal bool Step()
        {
            try { if (!routine.MoveNext()) return false; }
            catch (Exception e) { Engine.Log(e); return false; }
            wait = routine.Current; since = Time.time; frame = Engine.frameCount;
            return true;
        }

        internal bool Ready(bool endOfFrame) => wait switch
        {
            WaitForEndOfFrame => endOfFrame,
            WaitForSeconds w => !endOfFrame && Time.time >= since + w.seconds,
            WWW w => !endOfFrame && w.isDone,
            _ => !endOfFrame && Engine.frameCount > frame,
        };
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                // A child's position does not follow later moves of its parent, as it would in
                // Unity.
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// Only a direct child's exact name matches. Unity's Transform.Find also takes paths such
        /// as "a/b".
        /// </summary>
        public Transform Find(string name) => children.FirstOrDefault(t => t.name == name);
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal override Component CloneFor(GameObject owner)
        {
            return new Transform { gameObject = owner, position = position, localScale = localScale };
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { name = "texture " + rect.width + "x" + rect.height, texture = texture, rect = rect };
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    /// <summary>No sound data here: a clip's length is 0 seconds.</summary>
    public class AudioClip : Object
    {
        public float length;
    }

    /// <summary>No sound device here: the clip's name is printed while the volume is above 0.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (AudioListener.volume > 0) Engine.Log("sound: " + clip?.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>Kept across scenes, written to a file when the player ends and read back at its next start.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = Load();
        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Load()
        {
            var d = new Dictionary<string, object>();
            if (!System.IO.File.Exists(File)) return d;
            foreach (var line in System.IO.File.ReadAllLines(File))
            {
                var p = line.Split('\t');
                var v = Uri.UnescapeDataString(p[2]);
                d[Uri.UnescapeDataString(p[0])] = p[1] == "i" ? int.Parse(v) : v;
            }
            return d;
        }

        public static void Save()
        {
            System.IO.File.WriteAllLines(File, values.Select(kv =>
                Uri.EscapeDataString(kv.Key) + (kv.Value is int ? "\ti\t" : "\ts\t") + Uri.EscapeDataString(kv.Value.ToString())));
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>Where the player writes its files, as an installed player's own folder is read-only.</summary>
        public static readonly string persistentDataPath = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "PlayerData")).FullName;

        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void Quit() { Engine.pendingQuit = true; }

        /// <summary>No browser here: the address is printed.</summary>
        public static void OpenURL(string url) { Engine.Log("open: " + url); }
    }

    public enum KeyCode { None, Escape }

    /// <summary>Pointer position in screen pixels and the keys pressed this frame, set by the player.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Time
    {
        public static float time;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
