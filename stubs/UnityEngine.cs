// Stand-in for the Unity engine, which no registry serves: what the scripts call, and for the host
// (example, tests) a frame step, level loading and PlayerPrefs.SetInt. It renders nothing.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public class Transform
{
    public Vector3 localScale = new Vector3(1, 1, 1), eulerAngles;
    /// <summary>
    /// Angles add up without wrapping, so turning by -2 reads -2 here, whereas Unity's eulerAngles
    /// would give 358.
    /// </summary>
    public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
}

public class GameObject
{
    internal static readonly List<GameObject> level = new List<GameObject>();
    internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
    public readonly string name;
    public readonly Transform transform = new Transform();
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name) { this.name = name; level.Add(this); }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : MonoBehaviour => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => level.FirstOrDefault(o => o.activeSelf && o.name == name);

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.Call("Awake");
        return component;
    }
}

public class MonoBehaviour
{
    private bool started;
    private readonly List<(string method, float time)> invokes = new List<(string, float)>();
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));
    public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);
    /// <summary>
    /// The object leaves the level at once, whereas Unity destroys it after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.level.Remove(obj);
    internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    internal void Step()
    {
        if (!started)
            Call("Start");
        started = true;
        Call("Update");
    }

    internal void RunDueInvokes()
    {
        foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
            if (invokes.Remove(due))
                Call(due.method);
    }
}

public static class Application
{
    public static string loadedLevelName { get; private set; }

    // Host: the new level starts empty.
    public static void LoadLevel(string name)
    {
        loadedLevelName = name;
        GameObject.level.Clear();
    }

    // Host: one frame on every active object: Start once, Update, then the Invokes that are due.
    public static void RunFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        List<MonoBehaviour> active = GameObject.level.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
        active.ForEach(c => c.Step());
        active.ForEach(c => c.RunDueInvokes());
    }
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class PlayerPrefs
{
    private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    /// <summary>
    /// Values live in memory only for the run, unlike Unity's PlayerPrefs, which keeps them between
    /// runs.
    /// </summary>
    public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Random
{
    private static readonly System.Random random = new System.Random();
    public static int Range(int min, int max) => random.Next(min, max);
}
