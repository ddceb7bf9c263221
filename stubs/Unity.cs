// Stand-in for the Unity engine: what src/ and the host call. It plays one scene's frames and draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y) { public static Vector2 zero => default; }
public record struct Vector3(float x, float y, float z) { public static implicit operator Vector2(Vector3 v) => new(v.x, v.y); }
public struct Quaternion { }
public record Collision2D(GameObject gameObject);
public class Material { public Vector2 mainTextureOffset; }
public class Transform { public Vector3 position; public Quaternion rotation; }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class BoxCollider2D : Component { public Vector2 size; }
public class Renderer : Component { public Material material = new(); }
public static class Time { public static float deltaTime, time, timeScale = 1; }
public static class Application { public static bool quit; public static void Quit() => quit = true; }

public static class Input { public static Dictionary<string, float> axes = new(); public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName); }

public static class Random
{
    static System.Random random = new();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { tag = original.tag, transform = new() { position = position } };
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, so later loops in this frame skip it; Unity defers destruction
    /// to the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.live.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true, started;
    public Transform transform = new();
    public List<Component> components = new();
    public GameObject() => Engine.live.Add(this);
    /// <summary>
    /// Only sets the flag: Engine.Frame still runs Start, Update and physics on inactive objects,
    /// unlike Unity, which skips them.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
    public void SendMessage(string methodName, params object[] args) { foreach (var s in components.OfType<MonoBehaviour>()) s.Call(methodName, args); }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add((this, methodName, Time.time + time, repeatRate));
    public void Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public static class Engine
{
    public static List<GameObject> live = new();
    public static List<(MonoBehaviour script, string method, float due, float rate)> invokes = new();

    public static void Frame(float dt)
    {
        Time.time += Time.deltaTime = dt * Time.timeScale;
        foreach (var o in live.ToList().Where(live.Contains))
        {
            if (!o.started)
                o.SendMessage("Start");
            o.started = true;
            o.SendMessage("Update");
        }
        for (int i = 0; i < invokes.Count; i++)
            for (var v = invokes[i]; v.due <= Time.time && live.Contains(v.script.gameObject); v.due += v.rate, invokes[i] = v)
                v.script.Call(v.method);
        foreach (var body in live.ToList().Where(live.Contains))
            if (body.GetComponent<Rigidbody2D>() is { } rb)
            {
                var p = body.transform.position;
                body.transform.position = p = new(p.x + rb.velocity.x * Time.deltaTime, p.y + rb.velocity.y * Time.deltaTime, p.z);
                foreach (var other in live.ToList())
                    if (other != body && other.GetComponent<BoxCollider2D>() is { } box && other.transform.position is var q
                        && Math.Abs(p.x - q.x) < box.size.x / 2 && Math.Abs(p.y - q.y) < box.size.y / 2)
                    {
                        // Sent on every frame the two overlap, not just the first as Unity's
                        // OnCollisionEnter2D is, and the moving body needs no collider of its own.
                        other.SendMessage("OnCollisionEnter2D", new Collision2D(body));
                        body.SendMessage("OnCollisionEnter2D", new Collision2D(other));
                    }
            }
    }
}
