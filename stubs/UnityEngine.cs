// Plain stand-in for the Unity engine, which can't be had here: only the members that src/ and example/ use. It draws, sounds and simulates nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0); }
public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public void Set(float x, float y, float z) => this = new(x, y, z);
    float length => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => length > 0 ? this * (1 / length) : this;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static Vector3 MoveTowards(Vector3 a, Vector3 b, float step) { var d = b + a * -1; return d.length <= step ? b : a + d.normalized * step; }
}
public struct Quaternion { public static Quaternion identity; }
public enum Color { white, red, yellow }
/// <summary>
/// Fixed at 0.1; in Unity it is the time the last frame actually took.
/// </summary>
public static class Time { public static float deltaTime = 0.1f; }
/// <summary>
/// An axis that is not set gives 0 here, whereas Unity throws for an axis that is not configured.
/// </summary>
public static class Input { public static Dictionary<string, float> axes = new(); public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName); }
public static class Random {
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * random.NextSingle();
}
public static class Application { public static Action[] scenes; public static void LoadLevel(int index) { GameObject.scene.Clear(); scenes[index](); } }
public class Object {
    public string name;
    /// <summary>
    /// The object is removed at once, whereas Unity destroys objects only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
        var copy = new GameObject(original.name, original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag };
        copy.transform.position = position;
        GameObject.scene.Add(copy);
        return copy;
    }
    public static void print(object message) => Console.WriteLine(message);
}
public class GameObject : Object {
    public static List<GameObject> scene = new();
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();
    public GameObject(string name, params Component[] components) { this.name = name; foreach (var c in components) { c.gameObject = this; this.components.Add(c); } }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A component without the method is skipped silently, whereas Unity logs an error when no
    /// component receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value = null) {
        foreach (var c in components) {
            var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null); }
            catch (Exception e) { Console.WriteLine((e.InnerException ?? e).Message); }
        }
    }
}
public class Transform { public Vector3 position; }
public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; public T GetComponent<T>() => gameObject.GetComponent<T>(); }
public class MonoBehaviour : Component { }
public class Rigidbody2D : Component { public void MovePosition(Vector2 position) => transform.position = position; }
public class Collider2D : Component { public Vector2 size = new(1, 1); }
/// <summary>
/// Uses fixed bounds on the position; in Unity, visibility depends on whether any camera renders
/// the sprite.
/// </summary>
public class SpriteRenderer : Component { public Sprite sprite; public bool isVisible => MathF.Abs(transform.position.x) <= 9 && MathF.Abs(transform.position.y) <= 5; }
public class Sprite : Object { }
public class Animator : Component { Dictionary<string, bool> values = new(); public void SetBool(string name, bool value) => values[name] = value; public bool GetBool(string name) => values.GetValueOrDefault(name); }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
public class ParticleSystem : Component { public Color startColor; }
public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
}

namespace UnityEngine.UI {
public class Text : Component { public string text; }
}
