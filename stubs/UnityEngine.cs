// Stand-in for the Unity engine (UnityEngine), which can't run here: the members src/ calls, plus the
// few the host in example/ needs to run them (Engine: the scene list, frames and contact messages).
// Not a renderer and no physics: a scene is a list of GameObjects and contacts are typed by the user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object obj) => obj != null;

        // Copies a template (a GameObject, or the object of a component) into the scene as NAME(Clone).
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var template = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(template.name + "(Clone)", false) { tag = template.tag };
            copy.transform.position = position;
            foreach (var c in template.components.Where(c => !(c is Transform)))
                copy.Attach((Component)c.MemberwiseClone());
            Engine.Add(copy);
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components.First(c => c.GetType() == original.GetType());
        }

        public static void Destroy(Object obj) => Engine.Remove((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool active = true;

        public GameObject(string name) : this(name, true) { }

        // inScene false makes a template (or a bare position): it never runs and is never found.
        public GameObject(string name, bool inScene)
        {
            this.name = name;
            Attach(transform);
            if (inScene) Engine.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = (T)Attach(new T());
            if (inScene) Engine.Call(c, "Awake");
            return c;
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) => Console.Error.WriteLine(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
        public void Translate(Vector3 translation) => position = position + translation;
    }

    // What the engine's player loop does for the host: loads a scene, runs frames, delivers messages.
    public static class Engine
    {
        public const float frame = 1f / 60;
        public static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Load(Action build)
        {
            scene.ToList().ForEach(Remove);
            build();
            Frame();
        }

        internal static void Add(GameObject go)
        {
            scene.Add(go);
            go.inScene = true;
            foreach (var c in go.components) Call(c, "Awake");
        }

        internal static void Remove(GameObject go)
        {
            scene.Remove(go);
            go.inScene = false;
        }

        // A frame: Start for the scripts that haven't started, then the frame's input, then Update.
        public static void Frame(Action input = null)
        {
            Time.realtimeSinceStartup += frame;
            Time.deltaTime = frame * Time.timeScale;
            var all = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in all.Where(b => !b.started && Running(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            input?.Invoke();
            foreach (var b in all.Where(b => b.started))
                if (Running(b)) Call(b, "Update");
        }

        static bool Running(MonoBehaviour b) => b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;

        // Sends a message to every script of the object that has it, as SendMessage does.
        public static void Send(GameObject go, string message, params object[] args)
        {
            foreach (var c in go.components.ToList()) Call(c, message, args);
        }

        // A contact: the object gets each contact message its scripts have, carrying the other object.
        public static void Touch(GameObject go, GameObject other)
        {
            foreach (var c in go.components.ToList())
                foreach (var message in new[] { "OnCollisionEnter", "OnTriggerEnter", "OnCollisionEnter2D" })
                {
                    var m = Method(c.GetType(), message);
                    if (m == null) continue;
                    var contact = (Collider)Activator.CreateInstance(m.GetParameters()[0].ParameterType);
                    contact.gameObject = other;
                    Call(c, message, contact);
                }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var m))
                methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }

        // As the engine does, an exception in a script is logged and the frame goes on.
        public static void Call(Component c, string name, params object[] args)
        {
            try { Method(c.GetType(), name)?.Invoke(c, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public float x, y, z;
        public static Quaternion identity => new Quaternion();
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { x = x, y = y, z = z };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) => random = new System.Random(seed);
        // The int Range excludes max; the float Range includes it.
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (max - min) * random.Next(0, 1000001) / 1000000f;
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime, realtimeSinceStartup;
    }

    // Ints kept in a file of the working directory: read on first use, written on Save.
    public static class PlayerPrefs
    {
        public const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        public static Dictionary<string, int> all => prefs ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static bool HasKey(string key) => all.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => all.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => all[key] = value;
        public static void DeleteKey(string key) => all.Remove(key);
        public static void DeleteAll() => all.Clear();
        public static void Save() => File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
        public static void OpenURL(string url) => Console.WriteLine(url);
    }

    public static class Input
    {
        public static float horizontal;
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
    }

    // Sound is state only.
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class ParticleSystem : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    // The contact carriers: each holds the other object of a contact the host reports.
    public class Collider
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Collision : Collider
    {
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    }

    public class Collision2D : Collider { }
}
