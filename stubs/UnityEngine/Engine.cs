// Stand-in for the Unity engine (not Unity's code): the frame loop, levels, time, input and
// screen, written from what the scripts in src/ need and from ../../../shared/ENGINE.md. Engine is
// the host side: the example and the tests play frames and press keys through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static string levelToLoad;
        static int levelIndexToLoad, frame;

        // The level names in build order.
        public static List<string> Levels = new List<string>();

        // Creates a level's objects, as the level's scene would.
        public static Action<string> BuildLevel;

        public static bool QuitRequested;

        // What OnGUI drew in the last frame.
        public static List<GuiRecord> Gui = new List<GuiRecord>();

        // An object kept out of the scene, as a prefab asset is: Instantiate makes scene copies.
        public static GameObject Prefab(string name)
        {
            GameObject g = new GameObject(name);
            g.prefab = true;
            return g;
        }

        public static void SetAxis(string name, float value) { Input.axes[name] = value; }

        public static void SetKey(KeyCode key, bool held) { Input.keys[key] = held; }

        public static void SetButton(string name, bool held) { Input.buttons[name] = held; }

        // A left click at that point, in GUI coordinates, on the next frame.
        public static void Click(float x, float y) { Input.pendingClick = new Vector2(x, y); }

        public static void Step(float seconds = 0.02f)
        {
            frame++;
            Time.realtimeSinceStartup += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            WakePending();
            foreach (MonoBehaviour b in Behaviours())
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
            if (Time.timeScale != 0)
            {
                // FixedUpdate runs exactly once per Step, with the frame's deltaTime, unlike
                // Unity, which runs it zero or more times per frame at a fixed timestep. Bodies
                // then only drift by their velocity, with none of the gravity or collisions that
                // Unity's physics would add.
                Send("FixedUpdate");
                foreach (GameObject g in objects)
                    if (g.InPlay)
                        foreach (Rigidbody body in g.components.OfType<Rigidbody>())
                            g.transform.position += body.velocity * Time.deltaTime;
            }
            Send("Update");
            foreach (Routine r in routines.ToList())
                if (!r.owner.Alive) routines.Remove(r);
                else if (r.frame < frame && Time.time + 1e-4f >= r.wakeAt) Advance(r);
            GUI.records = new List<GuiRecord>();
            Send("OnGUI");
            Gui = GUI.records;
            Input.click = null;
            foreach (Object o in destroyQueue.ToList())
                if (o is GameObject g) Remove(g);
                else
                {
                    o.destroyed = true;
                    ((Component)o).owner.components.Remove((Component)o);
                }
            destroyQueue.Clear();
            if (levelToLoad != null) LoadLevel();
        }

        public static void Reset()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear();
            pending.Clear();
            destroyQueue.Clear();
            routines.Clear();
            levelToLoad = null;
            frame = 0;
            Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.Reset();
            Screen.width = 1920;
            Screen.height = 1080;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            Levels = new List<string>();
            BuildLevel = null;
            QuitRequested = false;
            Gui = new List<GuiRecord>();
            GUI.skin = null;
            GUI.contentColor = new Color(1, 1, 1);
        }

        internal static void RequestLevel(string name, int index)
        {
            levelToLoad = name;
            levelIndexToLoad = index;
        }

        static void LoadLevel()
        {
            foreach (GameObject g in objects.ToList())
                if (g.transform.parent == null && !g.kept && !g.prefab) Remove(g);
            Application.loadedLevelName = levelToLoad;
            Application.loadedLevel = levelIndexToLoad;
            levelToLoad = null;
            if (BuildLevel != null) BuildLevel(Application.loadedLevelName);
            WakePending();
            foreach (MonoBehaviour b in Behaviours())
                if (Runs(b)) b.Call("OnLevelWasLoaded", Application.loadedLevel);
        }

        static void Remove(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
            g.destroyed = true;
            objects.Remove(g);
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(g => g.InScene).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour b)
        {
            return b.Alive && b.awoken && b.enabled && b.owner.InPlay;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (Runs(b) && b.started) b.Call(message);
        }

        static void WakePending()
        {
            List<MonoBehaviour> waking = pending.ToList();
            pending.Clear();
            foreach (MonoBehaviour b in waking)
                if (!b.awoken && b.Alive && b.owner.InPlay) b.Wake();
        }

        // The object has just become active: its behaviours wake, or are enabled again.
        internal static void Activate(GameObject g)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) b.Wake();
                else if (b.enabled) b.Call("OnEnable");
            foreach (Transform child in g.transform.children.ToList())
                if (child.gameObject.active) Activate(child.gameObject);
        }

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal float wakeAt;
            internal int frame;
        }

        // Runs the coroutine to its next yield and books when it resumes.
        internal static void Advance(Routine r)
        {
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
            r.frame = frame;
            if (!routines.Contains(r)) routines.Add(r);
        }

        // A scene copy of the object, or of the component's object (returning the copy's component).
        internal static Object Copy(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.active = true;
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (!f.IsDefined(typeof(NonSerializedAttribute), false))
                            {
                                object value = f.GetValue(c);
                                f.SetValue(pair.Value, value is Object o && map.TryGetValue(o, out Object mapped) ? mapped : value);
                            }
            Activate(copy);
            return original is Component ? map[original] : copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(source.name) { active = source.active };
            map[source] = g;
            map[source.transform] = g.transform;
            g.transform.parent = parent;
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            g.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
                if (!(c is Transform) && c.Alive)
                {
                    Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                    g.Attach(made);
                    map[c] = made;
                }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
            return g;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>
    /// Only these four keys exist in this stub; Unity's KeyCode covers the whole keyboard, mouse
    /// and joystick set.
    /// </summary>
    public enum KeyCode { B, Return, RightShift, Space }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly Dictionary<KeyCode, bool> keys = new Dictionary<KeyCode, bool>();
        internal static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
        internal static Vector2? pendingClick, click;
        static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        static HashSet<string> buttonsHeld = new HashSet<string>(), buttonsDown = new HashSet<string>(), buttonsUp = new HashSet<string>();

        // What the host set since the last frame becomes this frame's input, with its edges.
        internal static void NextFrame()
        {
            HashSet<KeyCode> held = keys.Where(k => k.Value).Select(k => k.Key).ToHashSet();
            keysDown = held.Where(k => !keysHeld.Contains(k)).ToHashSet();
            keysHeld = held;
            HashSet<string> pressed = buttons.Where(b => b.Value).Select(b => b.Key).ToHashSet();
            buttonsDown = pressed.Where(b => !buttonsHeld.Contains(b)).ToHashSet();
            buttonsUp = buttonsHeld.Where(b => !pressed.Contains(b)).ToHashSet();
            buttonsHeld = pressed;
            click = pendingClick;
            pendingClick = null;
        }

        internal static void Reset()
        {
            axes.Clear();
            keys.Clear();
            buttons.Clear();
            pendingClick = click = null;
            NextFrame();
        }

        /// <summary>
        /// Returns the value the host set at once, with no smoothing, and GetAxisRaw returns the
        /// same; for keyboard axes Unity eases the value in GetAxis and gives -1, 0 or 1 from
        /// GetAxisRaw.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }

        /// <summary>
        /// Names are parsed as KeyCode member names ignoring case, so "space" and "Return" work,
        /// but Unity's name "right shift" throws here.
        /// </summary>
        public static bool GetKey(string name) { return GetKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true)); }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }

        public static bool GetButtonUp(string buttonName) { return buttonsUp.Contains(buttonName); }

        /// <summary>
        /// Only button 0 can be down, and only on the frame after Engine.Click.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && click.HasValue; }
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here for the host, whereas Unity's Screen.width and height are read-only.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>
        /// A name missing from Levels still loads here, with loadedLevel -1, whereas Unity refuses
        /// a level that is not in the build settings.
        /// </summary>
        public static void LoadLevel(string name) { Engine.RequestLevel(name, Engine.Levels.IndexOf(name)); }

        public static void LoadLevel(int index) { Engine.RequestLevel(Engine.Levels[index], index); }

        /// <summary>
        /// Only sets Engine.QuitRequested in this stub; frames go on for as long as the host keeps
        /// stepping.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class HideInInspector : Attribute { }

    public class AddComponentMenu : Attribute
    {
        internal readonly string menuName;

        public AddComponentMenu(string menuName) { this.menuName = menuName; }
    }
}
