// Stand-in for the Unity engine (UnityEngine): Transform (hierarchy, local and world position/rotation, scale); plain state, no rendering.
using System.Collections.Generic;

namespace UnityEngine {
    /// <summary>
    /// Each transform keeps only a local position and rotation and finds world values by walking up
    /// its parents. World position therefore ignores every parent's localScale, unlike Unity, where
    /// a scaled parent also scales its children's offsets.
    /// </summary>
    public class Transform : Component {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;

        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Vector3 position {
            get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
            set { localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

        internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public void SetParent(Transform newParent, bool worldPositionStays) {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) {
                position = pos;
                rotation = rot;
            }
            EngineLoop.RefreshTree(this);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        // Direct child by name; "a/b" walks down.
        public Transform Find(string path) {
            Transform t = this;
            foreach (string part in path.Split('/')) {
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public void Rotate(Vector3 eulers) { localRot = localRot * Quaternion.Euler(eulers); }

        // Exact for the axis-aligned axes the game turns about.
        public void Rotate(Vector3 axis, float angle) { Rotate(axis * angle); }

        internal void Detach() {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }
    }
}
