// Stand-in for the Unity engine (UnityEngine): AudioSource, AudioClip, Sprite, Texture2D, Rect; plain state, no audio output.
using System;

namespace UnityEngine {
    public class AudioClip : Object {
        public float length { get; set; }

        public AudioClip(string name, float length = 0f) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool loop;

        // A run shows its sounds: one line per clip played.
        public void PlayOneShot(AudioClip clip) {
            if (clip != null && !mute && isActiveAndEnabled) Console.Out.WriteLine("sound: " + clip.name);
        }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Texture2D : Object {
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object {
        // As in the engine, a sprite needs a texture.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
            if (texture == null) throw new ArgumentNullException(nameof(texture));
            return new Sprite();
        }
    }
}
