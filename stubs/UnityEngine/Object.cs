// Stand-in for the Unity engine (not Unity's code): Object and GameObject, written from what the
// scripts in src/ need and from ../../../shared/ENGINE.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool Alive { get { return !destroyed; } }

        // As in Unity, a removed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || !a.Alive, bNull = (object)b == null || !b.Alive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original) { return Engine.Copy(original, null, null); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Copy(original, position, rotation);
        }

        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject g = obj as GameObject ?? ((Component)obj).gameObject;
            g.transform.Root.gameObject.kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, prefab, kept;
        readonly Transform ownTransform;

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            Attach(ownTransform);
            Engine.objects.Add(this);
        }

        public Transform transform { get { return ownTransform; } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public bool activeSelf { get { return active; } }

        internal bool ActiveInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.ActiveInHierarchy); }
        }

        // In the scene: alive and not part of a prefab (Engine.Prefab).
        internal bool InScene { get { return Alive && !transform.Root.gameObject.prefab; } }

        // In the scene and active: what gets messages, frames and Find.
        internal bool InPlay { get { return InScene && ActiveInHierarchy; } }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)System.Activator.CreateInstance(typeof(T), true);
            Attach(c);
            if (c is MonoBehaviour b) Engine.pending.Add(b);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault(c => c.Alive);
        }

        /// <summary>
        /// Only becoming active in the hierarchy reaches Engine.Activate; switching an object off
        /// calls nothing here, where Unity sends OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = ActiveInHierarchy;
            active = value;
            if (!was && InPlay) Engine.Activate(this);
        }

        /// <summary>
        /// Matches whole names only, where Unity reads a name containing slashes as a path through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(g => g.name == name && g.InPlay);
        }

        // Calls the method, whatever its access, on every MonoBehaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                if (b.Alive) b.Call(methodName, value);
        }
    }
}
