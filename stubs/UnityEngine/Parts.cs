// Stand-in for the Unity engine (not Unity's code): sound, animation, physics, rendering and text
// components. No sound is played, nothing rendered and no collision computed: they keep what the
// scripts ask for, for the host to read, as ../../../shared/ENGINE.md describes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        // The clips played, in order (host side).
        [NonSerialized] public readonly List<AudioClip> Played = new List<AudioClip>();

        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip clip) { Played.Add(clip); }

        public void PlayOneShot(AudioClip clip, float volumeScale) { PlayOneShot(clip); }

        public void Play()
        {
            Played.Add(clip);
            isPlaying = true;
        }

        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        // The last state played and the triggers set, in order (host side).
        public string State { get; private set; }
        [NonSerialized] public readonly List<string> Triggers = new List<string>();

        public void Play(string stateName) { State = stateName; }

        public void SetFloat(string name, float value) { floats[name] = value; }

        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }

        public void SetTrigger(string name) { Triggers.Add(name); }
    }

    public class Animation : Behaviour
    {
        // How many times Stop was called (host side).
        public int Stops { get; private set; }

        public void Stop() { Stops++; }
    }

    public class Collider : Component { }

    public class CharacterController : Collider
    {
        // Set by the host: there is no physics to find the ground.
        public bool isGrounded;
        public bool detectCollisions = true;

        public void Move(Vector3 motion) { transform.position += motion; }
    }

    public class Rigidbody : Component
    {
        // Moves the transform each physics frame (Engine.Step).
        public Vector3 velocity;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Vector2 GetTextureOffset(string propertyName)
        {
            return offsets.TryGetValue(propertyName, out Vector2 v) ? v : new Vector2(0, 0);
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        // Set by the host: no camera renders here.
        public bool isVisible;
        public Material material = new Material();
    }

    // A perspective camera with Unity's default field of view, 60 degrees.
    public class Camera : Behaviour
    {
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = p.z * (float)Math.Tan(Math.PI / 6), halfWidth = halfHeight * Screen.width / Screen.height;
            return new Vector3(0.5f + p.x / (2 * halfWidth), 0.5f + p.y / (2 * halfHeight), p.z);
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
