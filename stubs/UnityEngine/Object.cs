// Stand-in for the Unity engine (UnityEngine): Object (destroyed == null, Destroy, Instantiate, DontDestroyOnLoad, FindObjectsOfType); plain state, no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
#pragma warning disable CS0660, CS0661
    public class Object {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!Dead(obj)) EngineLoop.Schedule(obj, t); }

        public static void DontDestroyOnLoad(Object target) {
            GameObject g = target as GameObject ?? (target as Component)?.gameObject;
            if (g != null) g.transform.root.gameObject.keep = true;
        }

        // The scripts of type T on active objects.
        public static T[] FindObjectsOfType<T>() where T : Object {
            var list = new List<T>();
            foreach (GameObject g in EngineLoop.AllObjects) if (g.activeInHierarchy) list.AddRange(g.GetComponents<T>());
            return list.ToArray();
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
            Object copy = Clone(original);
            Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return (T)copy;
        }

        // Copies the whole hierarchy and the serialized fields (a script's public ones, all of a stand-in's but
        // [NonSerialized]); references into the copied hierarchy point at the copies.
        static Object Clone(Object original) {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(src, null, map);
            root.name = src.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map) {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            g.active = src.activeSelf;
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.SetParent(parent, false);
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components.ToArray())
                if (!(c is Transform) && !c.destroyed) map[c] = g.Attach(c.GetType());
            for (int i = 0; i < src.transform.childCount; i++) CopyTree(src.transform.GetChild(i).gameObject, g.transform, map);
            return g;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map) {
            // Private [SerializeField] fields of scripts are not copied here, unlike the engine;
            // Lists and other non-array reference values end up shared with the original rather
            // than copied.
            for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && (f.IsPublic || t.Assembly == typeof(Object).Assembly)) f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        static object Remap(object v, Dictionary<Object, Object> map) {
            if (v is Object o && map.TryGetValue(o, out Object copy)) return copy;
            if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType())) {
                var b = (Array)a.Clone();
                for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
                return b;
            }
            return v;
        }
    }
#pragma warning restore CS0660, CS0661
}
