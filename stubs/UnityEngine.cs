// Stand-in for Unity: only what src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Material { public string name; }
public class AudioClip { public string name; }
public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
public enum KeyCode { Space }

public struct Vector3
{
    public float z;
    public static Vector3 forward => new Vector3 { z = 1 };
    public static Vector3 operator *(Vector3 v, float f) => new Vector3 { z = v.z * f };
}

public class GameObject
{
    List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    public T AddComponent<T>() where T : Component, new() { T component = new T { gameObject = this }; components.Add(component); return component; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    /// <summary>
    /// Unlike Unity, deactivating an object here only sets the flag; behaviours on it still get
    /// Start and Update when passed to Frame.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Transform
{
    public Vector3 position;
    public void Translate(Vector3 translation) => position.z += translation.z;
}
public class Collider : Component { }
public class Renderer : Component { public Material material; }
public class Animator : Component { public string trigger; public void SetTrigger(string name) => trigger = name; }
public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying;
    /// <summary>
    /// Unlike Unity, isPlaying here stays true until Stop, whatever the clip's length.
    /// </summary>
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class WaitForSeconds(float seconds) { public float end = Time.time + seconds; }

public class MonoBehaviour : Component
{
    public bool enabled = true;
    bool started;
    List<IEnumerator> routines = new();

    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }

    public static void Frame(float deltaTime, bool space, params MonoBehaviour[] behaviours)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        Input.space = space;
        foreach (MonoBehaviour behaviour in behaviours)
            behaviour.Step();
        foreach (MonoBehaviour behaviour in behaviours)
            behaviour.routines.RemoveAll(routine => !(routine.Current is WaitForSeconds wait && Time.time < wait.end) && !routine.MoveNext());
    }

    void Step()
    {
        if (enabled && !started) { started = true; Call("Start"); }
        if (enabled) Call("Update");
    }

    /// <summary>
    /// Only non-public Start and Update are found here; Unity calls them whether public or not.
    /// </summary>
    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Time { public static float deltaTime, time; }
public static class Input { public static bool space; public static bool GetKeyDown(KeyCode key) => key == KeyCode.Space && space; }
public static class Debug { public static void LogWarning(object message) => Console.WriteLine(message); }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
