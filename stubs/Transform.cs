// Stand-in for Unity's Transform and RectTransform: a parent/child tree with position and scale
// (rotation is carried but not applied), and a RectTransform's anchors.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        internal Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        internal override void ResetClone() { children = new List<Transform>(children); }

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, o = position;
            return new Vector3(o.x + p.x * s.x, o.y + p.y * s.y, o.z + p.z * s.z);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, o = position;
            return new Vector3(Div(p.x - o.x, s.x), Div(p.y - o.y, s.y), Div(p.z - o.z, s.z));
        }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            bool wasActive = gameObject.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
            if (wasActive != gameObject.activeInHierarchy)
                foreach (Transform t in Tree())
                    if (t.gameObject.activeSelf || t == this) Player.ActivationChanged(t.gameObject, t.gameObject.activeInHierarchy);
        }
        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(System.Math.Min(index, parentTransform.children.Count), this);
        }

        // Unity's Transform.Find: a child by name, or a path "A/B" below this transform; inactive ones too.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        internal IEnumerable<Transform> Tree()
        {
            yield return this;
            foreach (Transform c in new List<Transform>(children))
                foreach (Transform t in c.Tree()) yield return t;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin, anchorMax;
        /// <summary>
        /// Reads and writes localPosition directly and ignores anchors and pivot, unlike Unity,
        /// where anchoredPosition is the pivot's offset from the anchor reference point.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
