// Stand-in for the Unity engine (UnityEngine): Component, Behaviour, MonoBehaviour and the script attributes; plain state, no rendering.
using System;
using System.Collections;

namespace UnityEngine {
    public class Component : Object {
        internal GameObject owner;
        internal bool awoken, started, enabledCalled;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public bool CompareTag(string tag) { return owner.CompareTag(tag); }
    }

    public class Behaviour : Component {
        bool isEnabled = true;

        public bool enabled {
            get { return isEnabled; }
            set { isEnabled = value; EngineLoop.Refresh(this); }
        }

        public bool isActiveAndEnabled { get { return isEnabled && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour {
        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartRoutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return EngineLoop.StartRoutine(this, EngineLoop.Call(this, methodName, null) as IEnumerator); }

        public static void print(object message) { Debug.Log(message); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute {
        public readonly Type type;
        /// <summary>
        /// Only a one-type constructor exists here; the engine's RequireComponent also takes two or
        /// three types.
        /// </summary>
        public RequireComponent(Type type) { this.type = type; }
    }

    public sealed class AddComponentMenu : Attribute {
        public AddComponentMenu(string menuName) { }
    }
}
