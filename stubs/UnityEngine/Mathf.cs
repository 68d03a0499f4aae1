// Stand-in for the Unity engine (UnityEngine): Mathf and Random helpers; plain state, no rendering.
using System;

namespace UnityEngine {
    public static class Mathf {
        public const float PI = (float)Math.PI;

        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static float Sin(float f) { return (float)Math.Sin(f); }

        public static float PingPong(float t, float length) {
            float m = t % (2 * length);
            if (m < 0) m += 2 * length;
            return length - Math.Abs(m - length);
        }
    }

    public static class Random {
        static readonly System.Random rng = new System.Random();

        /// <summary>
        /// Max is never returned here; the engine's float Range includes it.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }
}
