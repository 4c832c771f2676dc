// Stands in for Unity's UnityEngine.Transform: the hierarchy (parent, children, Find by path, sibling order) and plain
// position/rotation/scale values (no world-space maths).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform up;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
        public Vector3 localEulerAngles { get; set; }

        public Transform parent { get { return up; } set { SetParent(value, true); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }
        /// <summary>
        /// worldPositionStays is ignored here; Unity, when it is true, changes the local position,
        /// rotation and scale so the object keeps its world pose.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == up) return;
            bool was = go.live;
            up?.children.Remove(this);
            up = p;
            p?.children.Add(this);
            if (was != go.live) Engine.Activate(go, !was);
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = t.children.Find(c => c.go.name == part && !c.destroyed);
                if (next == null && t.go.placeholder)
                {
                    var g = new GameObject(part, t.go.asset) { placeholder = true };
                    g.transform.SetParent(t, false);
                    next = g.transform;
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        List<Transform> Siblings { get { return up != null ? up.children : null; } }
        public void SetAsLastSibling() { var s = Siblings; if (s != null) { s.Remove(this); s.Add(this); } }
        public void SetAsFirstSibling() { var s = Siblings; if (s != null) { s.Remove(this); s.Insert(0, this); } }
    }
}
