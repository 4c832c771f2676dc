// Stands in for Unity's UnityEngine.GameObject: components, tag, active state, lookups by name and tag.
// A placeholder (a prefab that is not written, see Resources) makes missing children and components on demand.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset, placeholder, self = true;
        readonly Transform tr;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            // Every object gets a RectTransform in this stub, while Unity gives a plain GameObject
            // an ordinary Transform and a RectTransform only to UI objects.
            tr = new RectTransform();
            tr.go = this;
            components.Add(tr);
            if (!asset) Engine.objects.Add(this);
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return self; } }
        public bool activeInHierarchy { get { return self && (tr.parent == null || tr.parent.go.activeInHierarchy); } }
        internal bool live { get { return !asset && !destroyed && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (self == value) return;
            bool was = live;
            self = value;
            if (was != live) Engine.Activate(this, !was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return tr;
            Component c = NewComponent(componentType);
            if (c is MonoBehaviour mb && live) Engine.Awaken(mb);
            return c;
        }
        internal Component NewComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder, GetComponent adds the asked type and returns it; Unity's
            // GetComponent never adds one and gives null when the type is absent.
            if (placeholder && !type.IsAbstract && typeof(Component).IsAssignableFrom(type)) return AddComponent(type);
            return null;
        }
        public Component[] GetComponents(Type type) { return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }
        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(this, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list)
        {
            if (!g.activeInHierarchy) return;
            foreach (Component c in g.components) if (!c.destroyed && c is T t) list.Add(t);
            foreach (Transform ch in g.tr.children) Collect(ch.go, list);
        }

        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject g in Engine.Live())
            {
                if (!g.activeInHierarchy) continue;
                Transform t = g.tr;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.go.name == parts[i]) { t = t.parent; i--; }
                if (i < 0 && (!name.StartsWith("/") || t == null)) return g;
            }
            return null;
        }
        /// <summary>
        /// A tag that no object carries gives null here; Unity throws for a tag not defined in its
        /// tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Array.Find(Engine.Live(), g => g.tag == tag && g.activeInHierarchy); }
    }
}
