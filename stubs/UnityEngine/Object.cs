// Stands in for Unity's UnityEngine.Object: name, Instantiate, Destroy, DontDestroyOnLoad, and Unity's null test
// (a destroyed object compares equal to null).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed, keepOnLoad;
        string objName = "";
        public virtual string name { get { return objName; } set { objName = value; } }
        public HideFlags hideFlags { get; set; }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = Dead(a), bn = Dead(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T c = (T)Clone(original);
            Transform t = c is GameObject g ? g.transform : (c as Component)?.transform;
            if (t != null) { t.localPosition = position; t.rotation = rotation; }
            return c;
        }

        static Object Clone(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject g) return Engine.CloneTree(g);
            if (original is Component c) { var m = new Dictionary<Object, Object>(); Engine.CloneTree(c.gameObject, m); return m[c]; }
            Object o = (Object)original.MemberwiseClone();
            o.name = original.name + "(Clone)";
            return o;
        }

        public static void Destroy(Object obj) { if (obj != null) Engine.QueueDestroy(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target is Component c ? c.gameObject : target as GameObject;
            // The topmost ancestor is marked even when a child is passed; Unity only takes a root
            // object or a component on one and warns for any other.
            for (Transform t = g?.transform; t != null; t = t.parent) if (t.parent == null) t.gameObject.keepOnLoad = true;
        }
    }
}
