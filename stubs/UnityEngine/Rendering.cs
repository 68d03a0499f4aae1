// Stand-in for the Unity engine (UnityEngine): Animator, Camera, renderers, ParticleSystem, Screen; plain state, no rendering.
using System;

namespace UnityEngine {
    public class Animator : Behaviour {
        // What the game last asked for, so a run or test can see it.
        public string lastTrigger;

        public void SetTrigger(string name) { lastTrigger = name; }
        public void SetBool(string name, bool value) { }
    }

    public class Camera : Behaviour {
        public float fieldOfView = 60f;
    }

    public class Renderer : Behaviour { }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer { }

    public class ParticleSystem : Component {
        public struct MainModule {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem s) { system = s; }
            public float duration { get { return system.duration; } set { system.duration = value; } }
        }

        float duration = 5f;
        // Plays from its creation (a copy from Instantiate starts anew).
        [NonSerialized] readonly float startTime = Time.time;

        public MainModule main { get { return new MainModule(this); } }

        public bool IsAlive(bool withChildren) { return Time.time - startTime < duration; }
    }

    public static class Screen {
        public static int width { get { return 1280; } }
    }
}
