// A plain stand-in for Unity's scene manager and the engine's frame, which the start drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
    public string name;
}

public static class SceneManager
{
    public static List<(string name, Action build)> scenes = new();
    public static List<GameObject> objects = new();
    internal static List<(GameObject o, float t)> destroys = new();
    static HashSet<(GameObject, GameObject)> touching = new();
    static Scene active;
    static int next = -1;

    public static Scene GetActiveScene() => active;
    public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;
    public static void LoadScene(string sceneName)
    {
        next = scenes.FindIndex(s => s.name == sceneName);
        if (next < 0)
            throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
    }

    public static void Load(int sceneBuildIndex)
    {
        next = -1;
        objects.Clear();
        destroys.Clear();
        touching.Clear();
        active = new Scene { buildIndex = sceneBuildIndex, name = scenes[sceneBuildIndex].name };
        scenes[sceneBuildIndex].build();
        foreach (var o in objects.ToList())
            Send(o, "Awake");
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var o in objects.ToList())
            foreach (var c in o.components.OfType<MonoBehaviour>().ToList())
                if (o.activeSelf)
                {
                    if (!c.started)
                        Call(c, "Start");
                    c.started = true;
                    Call(c, "Update");
                }
        // Bodies move only by their velocity, with no gravity, unlike a default dynamic
        // Rigidbody2D in Unity.
        foreach (var body in Active<Rigidbody2D>())
            body.transform.position += (Vector3)body.velocity * deltaTime;
        var boxes = Active<BoxCollider2D>();
        var now = new HashSet<(GameObject, GameObject)>();
        for (int i = 0; i < boxes.Count; i++)
            for (int j = i + 1; j < boxes.Count; j++)
            {
                GameObject a = boxes[i].gameObject, b = boxes[j].gameObject;
                Vector3 p = a.transform.position, q = b.transform.position;
                Vector2 s = boxes[i].size, r = boxes[j].size;
                // Any two overlapping active boxes get OnCollisionEnter2D here with no Rigidbody2D
                // needed, unlike Unity, which sends it only when one side has a body; so the
                // corner walls touch each other.
                if (Math.Abs(p.x - q.x) < (s.x + r.x) / 2 && Math.Abs(p.y - q.y) < (s.y + r.y) / 2 && now.Add((a, b)) && !touching.Contains((a, b)))
                {
                    Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
                    Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
                }
            }
        touching = now;
        objects.RemoveAll(o => destroys.Any(d => d.o == o && d.t <= Time.time));
        destroys.RemoveAll(d => d.t <= Time.time);
        if (next >= 0)
            Load(next);
    }

    static List<T> Active<T>() => objects.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

    internal static void Send(GameObject o, string message, params object[] args)
    {
        foreach (var c in o.components.ToList())
            if (o.activeSelf)
                Call(c, message, args);
    }

    static void Call(Component c, string message, params object[] args) =>
        c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
}
