using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class H
{
    // A scene object at a point.
    public static GameObject Obj(string name = "o", float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    public static T Add<T>(string name = "o", float x = 0, float y = 0, float z = 0) where T : Component
    {
        return Obj(name, x, y, z).AddComponent<T>();
    }

    public static void Steps(int frames, float seconds = 0.02f)
    {
        for (int i = 0; i < frames; i++) Engine.Step(seconds);
    }

    // Presses and releases an on-screen button over two frames.
    public static void Press(string button)
    {
        Engine.SetButton(button, true);
        Engine.Step();
        Engine.SetButton(button, false);
        Engine.Step();
    }

    public static void Hit(Component c, int times = 1)
    {
        for (int i = 0; i < times; i++) c.gameObject.SendMessage("OnTriggerEnter", Obj("hitter").AddComponent<Collider>());
    }

    // Every active scene object of that name.
    public static List<GameObject> All(string name)
    {
        var found = new List<GameObject>();
        for (GameObject g; (g = GameObject.Find(name)) != null; g.name += "#") found.Add(g);
        foreach (var g in found) g.name = name;
        return found;
    }

    // Clicks the middle of the button with that label, as drawn in the last frame, and plays two
    // frames: the click's and the one that shows its outcome.
    public static void Click(string label)
    {
        var r = Engine.Gui.Find(g => g.Kind == "Button" && g.Text == label).Rect;
        Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
        Steps(2);
    }

    public static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"{expected} != {actual}");

    public static Texture2D Tex(string name) => new Texture2D { name = name };

    public static string Drawn() => string.Join("|", Engine.Gui.ConvertAll(g => g.Text ?? g.Texture?.name));
}
