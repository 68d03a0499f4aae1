// Stand-in for the Unity engine (UnityEngine): Input, state set by the host (Set* members are host only); plain state, no devices.
using System.Collections.Generic;

namespace UnityEngine {
    public static class Input {
        class Key { public bool held, wasHeld, down, up; }

        static readonly Dictionary<string, Key> keys = new Dictionary<string, Key>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; private set; }
        public static bool anyKey { get; private set; }

        static Key Get(string name) {
            if (!keys.TryGetValue(name, out Key k)) keys[name] = k = new Key();
            return k;
        }

        /// <summary>
        /// Unknown button or axis names read as false or 0 here, where the engine throws for names
        /// not set up in its input settings.
        /// </summary>
        public static bool GetButton(string buttonName) { return Get(buttonName).held; }
        public static bool GetButtonDown(string buttonName) { return Get(buttonName).down; }
        public static bool GetButtonUp(string buttonName) { return Get(buttonName).up; }
        public static bool GetMouseButton(int button) { return Get("mouse " + button).held; }
        public static bool GetMouseButtonDown(int button) { return Get("mouse " + button).down; }
        public static bool GetMouseButtonUp(int button) { return Get("mouse " + button).up; }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        public static void SetButton(string name, bool held) { Get(name).held = held; }
        public static void SetMouseButton(int button, bool held) { Get("mouse " + button).held = held; }
        public static void SetMousePosition(Vector3 p) { mousePosition = p; }
        public static void SetAxis(string axis, float value) { axes[axis] = value; }
        public static void SetAnyKey(bool held) { anyKey = held; }

        // Down/Up hold for the one frame after the host changed the state.
        internal static void NextFrame() {
            foreach (Key k in keys.Values) {
                k.down = k.held && !k.wasHeld;
                k.up = !k.held && k.wasHeld;
                k.wasHeld = k.held;
            }
        }

        internal static void Clear() {
            keys.Clear();
            axes.Clear();
            mousePosition = new Vector3(0f, 0f, 0f);
            anyKey = false;
        }
    }
}
