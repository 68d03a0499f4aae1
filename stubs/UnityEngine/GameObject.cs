// Stand-in for the Unity engine (UnityEngine): GameObject (components, active state, tags, messages); plain state, no rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keep;
        /// <summary>
        /// Any string is accepted as a tag here, and CompareTag and FindWithTag just compare
        /// strings; the engine rejects tags not defined in its tag list.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name) {
            this.name = name;
            EngineLoop.objects.Add(this);
            transform = (Transform)Attach(typeof(Transform));
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value) {
            if (active == value) return;
            active = value;
            EngineLoop.RefreshTree(transform);
        }

        internal Component Attach(Type type) {
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            EngineLoop.components.Add(c);
            return c;
        }

        Component AddComponent(Type type) {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            return Attach(type);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public T[] GetComponents<T>() {
            var list = new List<T>();
            foreach (Component c in components) if (c is T t) list.Add(t);
            return list.ToArray();
        }

        // Calls the method of that name on every script of this object; no receiver: nothing.
        public void SendMessage(string methodName, object value = null) {
            // The engine by default logs an error when no script receives the message; here
            // nothing is reported.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m) EngineLoop.Send(m, methodName, value);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public static GameObject FindWithTag(string tag) {
            foreach (GameObject g in EngineLoop.objects) if (!g.destroyed && g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) {
            var list = new List<GameObject>();
            foreach (GameObject g in EngineLoop.objects) if (!g.destroyed && g.tag == tag && g.activeInHierarchy) list.Add(g);
            return list.ToArray();
        }
    }
}
