// Stand-in for the Unity engine: what the scripts call, and a frame loop (Engine) that a host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static int scene;
    internal static List<GameObject> objects = new();
    static Action[] scenes;
    internal static int next = -1;
    static int frame;
    static HashSet<(Collider2D, Collider2D)> contacts = new();
    static List<(MonoBehaviour owner, IEnumerator routine, int wake)> routines = new();

    public static void Load(params Action[] builders)
    {
        scenes = builders;
        objects.Clear();
        Switch(0);
    }

    public static void Step()
    {
        frame++;
        objects.ForEach(o => o.transform.start = o.transform.position);
        var fresh = Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started).ToList();
        fresh.ForEach(b => b.started = true);
        Send("Awake", fresh);
        Send("Start", fresh);
        Send("Update", Object.FindObjectsOfType<MonoBehaviour>());
        var colliders = Object.FindObjectsOfType<Collider2D>();
        var now = new HashSet<(Collider2D, Collider2D)>();
        foreach (var (a, b) in colliders.SelectMany((a, i) => colliders.Skip(i + 1).Select(b => (a, b))))
        {
            var (p, q) = (a.transform.position, b.transform.position);
            if (Math.Abs(p.x - q.x) >= 1 || Math.Abs(p.y - q.y) >= 1)
            {
                continue;
            }
            now.Add((a, b));
            foreach (var (c, d) in new[] { (a, b), (b, a) })
            {
                if (!a.isTrigger && !b.isTrigger)
                {
                    Send("OnCollisionStay2D", c.gameObject.components, new Collision2D { gameObject = d.gameObject });
                    c.transform.position = c.transform.start;
                }
                else if (!contacts.Contains((a, b)))
                {
                    Send("OnTriggerEnter2D", c.gameObject.components, d);
                }
            }
        }
        contacts = now;
        routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
        foreach (var r in routines.Where(r => frame >= r.wake).ToList())
        {
            routines.Remove(r);
            Run(r.owner, r.routine);
        }
        if (next >= 0)
        {
            Switch(next);
        }
    }

    internal static void Run(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add((owner, routine, frame + (int)Math.Round(((WaitForSeconds)routine.Current).seconds / Time.deltaTime)));
        }
    }

    static void Switch(int index)
    {
        objects.RemoveAll(o => !o.kept);
        next = -1;
        scene = index;
        scenes[index]();
    }

    static void Send(string message, IEnumerable<Component> components, params object[] args)
    {
        foreach (var b in components.OfType<MonoBehaviour>().ToList())
        {
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
        }
    }
}

public class Object
{
    public virtual string name { get; set; }
    /// <summary>
    /// Removes the object at once, whereas Unity delays destruction until after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject o) => Engine.objects.Remove(o);
    public static void DontDestroyOnLoad(GameObject o) => o.kept = true;
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    public static T[] FindObjectsOfType<T>() => Engine.objects.Where(o => o.active).SelectMany(o => o.components).OfType<T>().ToArray();
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    internal bool active = true, kept;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => active = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public override string name => gameObject.name;
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    internal Vector3 start;
    public void Translate(Vector3 move) => position = new Vector3(position.x + move.x, position.y + move.y, position.z + move.z);
    public Transform GetChild(int index) => Engine.objects.Select(o => o.transform).Where(t => t.parent == this).ElementAt(index);
}

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b, float a);

public class Camera : Component
{
    public Color backgroundColor;
}

public class Collider2D : Component
{
    public bool isTrigger;
}

public class Collision2D
{
    public GameObject gameObject;
}

public class Animator : Component
{
    /// <summary>
    /// Only prints the trigger name, whereas Unity sets an animator parameter.
    /// </summary>
    public void SetTrigger(string name) => Console.WriteLine("animation " + name);
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public AudioClip clip;
    public bool loop;
    public float volume, pitch;
    public Audio.AudioMixerGroup outputAudioMixerGroup;
    public void Play() => Console.WriteLine($"sound {clip.name} volume {volume:0.00} pitch {pitch:0.00}");
}

public static class Debug
{
    public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
}

public static class Random
{
    /// <summary>
    /// Never returns max, unlike Unity's float Range, which includes max.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public enum KeyCode
{
    W, A, S, D
}

public static class Input
{
    public static HashSet<KeyCode> keys = new();
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public static class Application
{
    /// <summary>
    /// A fixed relative path, unlike Unity, where the path depends on the platform and the project
    /// location.
    /// </summary>
    public const string streamingAssetsPath = "Assets/StreamingAssets";
}

public static class Time
{
    /// <summary>
    /// Every frame lasts exactly 0.02 seconds here, whereas Unity's deltaTime varies from frame to
    /// frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public record WaitForSeconds(float seconds);

/// <summary>
/// Derives from WaitForSeconds here, so the frame loop waits on it in frames. In Unity it is a
/// separate custom yield instruction.
/// </summary>
public record WaitForSecondsRealtime(float seconds) : WaitForSeconds(seconds);

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}

public class HideInInspectorAttribute : Attribute
{
}
