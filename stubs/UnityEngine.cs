// Stand-in for the Unity engine, which is not rebuilt here: the members that src/ calls and what a host needs
// to build a scene and run its frames. It draws nothing and simulates no physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public enum RuntimePlatform { IPhonePlayer, Android, WindowsPlayer, LinuxPlayer }
public enum TouchPhase { Began, Stationary }
public enum SendMessageOptions { DontRequireReceiver }
public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public override string ToString() => $"({x:F1}, {y:F1})";
}
public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}
public struct Quaternion { public static Quaternion identity; }
public struct Bounds { public Vector3 size; }
public struct Touch { public Vector2 position; public TouchPhase phase; }
public static class Application { public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message ?? "Null"); }
public static class Random {
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    /// <summary>
    /// The maximum is never returned here, unlike Unity's float Range, whose maximum is inclusive.
    /// </summary>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}
// Set by the host; a press lasts one frame, and a touch that began is held after it.
public static class Input {
    public static Touch[] touches = { };
    public static int buttonDown = -1;
    public static Vector3 mousePosition;
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
    public static bool GetMouseButtonDown(int button) => button == buttonDown;
}
public class Object {
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
        var prefab = (GameObject)original;
        var clone = new GameObject(prefab.name + "(Clone)");
        clone.transform.position = position;
        foreach (var c in prefab.components) clone.Add((Component)c.MemberwiseClone());
        return clone;
    }
}
public class Sprite : Object { }
public class GameObject : Object {
    public string name;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject(string name) {
        this.name = name;
        transform = new Transform { gameObject = this };
        Player.scene.Add(this);
    }
    public T AddComponent<T>() where T : Component, new() => Add(new T());
    internal T Add<T>(T c) where T : Component {
        c.gameObject = this;
        components.Add(c);
        return c;
    }
    /// <summary>
    /// Transform is not kept in components here, so GetComponent&lt;Transform&gt;() gives null in
    /// this stub, unlike Unity, which returns the transform.
    /// </summary>
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    /// <summary>
    /// The options argument is ignored, and Call finds only public methods, whereas Unity's
    /// SendMessage also reaches private methods.
    /// </summary>
    public void SendMessage(string methodName, object value, SendMessageOptions options) {
        foreach (var c in components) c.Call(methodName, value);
    }
}
public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    internal void Call(string methodName, object value = null) {
        var m = GetType().GetMethod(methodName);
        m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
    }
}
public class Transform : Component { public Vector3 position; }
public class Renderer : Component { public Bounds bounds; }
public class Rigidbody : Component { public bool useGravity = true; }
public class Collider2D : Component { public Vector2 size = new Vector2(1, 1); }
public class Camera : Component {
    /// <summary>
    /// A plain field the host assigns; in Unity Camera.main is a read-only property that looks up
    /// the enabled camera tagged MainCamera.
    /// </summary>
    public static Camera main;
    public float orthographicSize = 5;
    public int pixelWidth = 800, pixelHeight = 600;
    public Vector3 ScreenToWorldPoint(Vector3 p) {
        var c = transform.position;
        var k = orthographicSize / pixelHeight;
        return new Vector3(c.x + (2 * p.x - pixelWidth) * k, c.y + (2 * p.y - pixelHeight) * k, c.z + p.z);
    }
}
public static class Physics2D {
    public static Collider2D OverlapPoint(Vector2 p) => Player.scene.Select(g => g.GetComponent<Collider2D>()).FirstOrDefault(c => c != null
        && Math.Abs(p.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs(p.y - c.transform.position.y) <= c.size.y / 2);
}
public class MonoBehaviour : Component {
    public void Invoke(string methodName, float time) => Player.invokes.Add((this, methodName, Player.time + time));
}
// Runs frames in place of the engine's loop; the scene is one per process.
public static class Player {
    public static List<GameObject> scene = new();
    public static float time;
    internal static List<(MonoBehaviour behaviour, string methodName, float at)> invokes = new();
    static HashSet<MonoBehaviour> started = new();
    public static void Frame(float seconds) {
        time += seconds;
        foreach (var m in scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) {
            if (started.Add(m)) m.Call("Start");
            m.Call("Update");
        }
        foreach (var i in invokes.FindAll(i => i.at <= time)) {
            invokes.Remove(i);
            if (scene.Contains(i.behaviour.gameObject)) i.behaviour.Call(i.methodName);
        }
        Input.buttonDown = -1;
        for (int i = 0; i < Input.touches.Length; i++) Input.touches[i].phase = TouchPhase.Stationary;
    }
}
