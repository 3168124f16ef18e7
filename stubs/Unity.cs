// A plain stand-in for the Unity engine, which no package serves: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

// Only the turn about z, in degrees, that a 2D game uses.
public struct Quaternion
{
    public float angle;
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { angle = z };
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        float r = q.angle * MathF.PI / 180, c = MathF.Cos(r), s = MathF.Sin(r);
        return new Vector3(c * v.x - s * v.y, s * v.x + c * v.y, v.z);
    }
}

public class Transform
{
    public Transform parent;
    public Vector3 localPosition;
    public Quaternion localRotation;
    // Set only on objects without a parent, as the scripts do.
    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = value;
    }
    public Quaternion rotation => Quaternion.Euler(0, 0, (parent?.rotation.angle ?? 0) + localRotation.angle);
    public Vector3 up => rotation * new Vector3(0, 1);
    public void Rotate(Vector3 eulers) => localRotation.angle += eulers.z;
    public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
}

public class Object
{
    public string name;

    /// <summary>
    /// Only a GameObject may be passed: a component throws InvalidCastException here, where Unity
    /// removes just that component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => SceneManager.destroys.Add(((GameObject)obj, Time.time + t));

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.transform.position = position;
        copy.transform.localRotation = rotation;
        foreach (var c in original.components)
            copy.Add((Component)c.MemberwiseClone());
        SceneManager.Send(copy, "Awake");
        return copy;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        SceneManager.objects.Add(this);
    }

    public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class BoxCollider2D : Component
{
    public Vector2 size;
}

public class Collision2D
{
    public GameObject gameObject;
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Input
{
    public static HashSet<string> keys = new();
    public static Dictionary<string, float> axes = new();
    public static bool GetKey(string name) => keys.Contains(name);
    /// <summary>
    /// An unset axis reads 0 here, where Unity throws for an axis name its settings lack.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
