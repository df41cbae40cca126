// A plain stand-in of the Unity engine, for what src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    public static Dictionary<string, Action> scenes = new();
    static HashSet<MonoBehaviour> started = new();

    // Start, Update, coroutines, physics and contacts, then due destroys.
    public static void Frame(float seconds, bool click)
    {
        Input.pressed = click;
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        var active = objects.Where(o => o.activeSelf).ToList();
        var components = active.SelectMany(o => o.components).ToList();
        var scripts = components.OfType<MonoBehaviour>().ToList();
        scripts.Where(started.Add).ToList().ForEach(s => s.Send("Start"));
        scripts.ForEach(s => s.Send("Update"));
        active.ForEach(o => o.routines.RemoveAll(r => !(r.Current is WaitForSeconds w && w.due > Time.time) && !r.MoveNext()));
        foreach (var body in components.OfType<Rigidbody2D>())
        {
            body.velocity.y -= 9.81f * Time.deltaTime;
            var step = body.velocity * Time.deltaTime;
            body.transform.Translate(step.x, step.y, 0);
            foreach (var other in components.OfType<Collider2D>().Where(body.GetComponent<Collider2D>().Overlaps))
            {
                // Sends OnCollisionEnter2D to the moving body's scripts on every frame it
                // overlaps, not only on first contact as in Unity, and never to the other
                // collider's object.
                body.gameObject.components.ForEach(s => (s as MonoBehaviour)?.Send("OnCollisionEnter2D", new Collision2D(other)));
            }
        }
        objects.RemoveAll(o => o.due <= Time.time);
    }
}

public class Object
{
    /// <summary>
    /// The rotation argument is ignored here, while Unity applies it to the copy.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { tag = original.tag, transform = { position = position } };
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }

    /// <summary>
    /// Casts to GameObject, so passing a component throws here, while Unity's Destroy also removes
    /// components.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => ((GameObject)obj).due = Time.time + t;
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();
    internal List<IEnumerator> routines = new();
    internal float? due;

    public GameObject() => Engine.objects.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => Add(new T());

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) gameObject.routines.Add(routine);
    }

    internal void Send(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform
{
    public Vector3 position;
    public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Component
{
    public Vector2 size = new(1, 1);

    internal bool Overlaps(Collider2D other) => other != this &&
        Math.Abs(transform.position.x - other.transform.position.x) * 2 < size.x + other.size.x &&
        Math.Abs(transform.position.y - other.transform.position.y) * 2 < size.y + other.size.y;
}

public record Collision2D(Collider2D collider);

public class WaitForSeconds(float seconds)
{
    internal float due = Time.time + seconds;
}

public static class Time
{
    public static float time, deltaTime, timeScale = 1;
}

public static class Random
{
    /// <summary>
    /// The max is excluded here, while Unity's float Range includes it.
    /// </summary>
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class Input
{
    internal static bool pressed;
    public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 up => new(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public struct Quaternion
{
    public static Quaternion identity;
}
