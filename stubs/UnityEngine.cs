// Stand-in for the Unity engine, which can't be had here; Engine plays the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 { public float x, y, z; }
public struct Quaternion { }
public class Collision { public GameObject gameObject; }
public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
public static class Application
{
    public static NetworkReachability internetReachability = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
        ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
}
public static class Time { public static float timeScale = 1; }
public static class AudioListener { public static float volume = 1; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}
public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public class Object
{
    public virtual string name { get; set; }
    public static T FindObjectOfType<T>() => Engine.Active<T>().FirstOrDefault();
    /// <summary>
    /// Makes an empty object named with "(Clone)"; Unity copies the original's components and
    /// applies position and rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)");
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform;
    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    /// <summary>
    /// A missing method is skipped here; Unity by default logs an error when nothing receives the
    /// message.
    /// </summary>
    public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}
public class Collider : Component { }
public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}
public class MonoBehaviour : Component
{
    internal bool started;
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    public static void print(object message) => Debug.Log(message);
}

public static class Engine
{
    public static List<GameObject> objects = new();
    static List<(IEnumerator routine, double until)> waiting = new();
    static double time;

    public static void NewScene() { objects.Clear(); waiting.Clear(); }

    internal static IEnumerable<T> Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();

    internal static void Resume(IEnumerator routine)
    {
        // Only WaitForSeconds yields work here; Unity also accepts null and other yield
        // instructions.
        if (routine.MoveNext()) waiting.Add((routine, time + ((WaitForSeconds)routine.Current).seconds));
    }

    // Waits are in scaled time: none ends while paused.
    public static void Frame(float seconds)
    {
        var behaviours = Active<MonoBehaviour>().ToList();
        // Awake waits here for a behaviour's first frame, beside Start; Unity calls it when the
        // component is added to an active object.
        behaviours.FindAll(b => !b.started).ForEach(b => { b.started = true; b.Call("Awake"); b.Call("Start"); });
        behaviours.ForEach(b => b.Call("Update"));
        time += seconds * Time.timeScale;
        var due = waiting.FindAll(w => w.until <= time);
        waiting.RemoveAll(due.Contains);
        due.ForEach(w => Resume(w.routine));
    }
}
