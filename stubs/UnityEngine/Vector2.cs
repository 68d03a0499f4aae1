// Stand-in for the Unity engine (UnityEngine): Vector2 maths; plain state, no rendering.
using System;

namespace UnityEngine {
    public struct Vector2 {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
    }
}
