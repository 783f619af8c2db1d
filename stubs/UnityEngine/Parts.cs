// Stand-in for the Unity engine, not the engine: time, input, screen, sprites, animation and sound.
// Nothing is drawn or heard; the host reads what was played.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return Engine.frameTime * timeScale; } }
    }

    public enum KeyCode
    {
        Space
    }

    /// <summary>
    /// A key or a tap the host gives counts for the one frame after it.
    /// </summary>
    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool tap;
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && tap;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Gets OnBecameInvisible once when it leaves the view it was inside (Engine.viewMin, viewMax).
    /// </summary>
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color;
        internal bool visible;
    }

    /// <summary>
    /// Records the state now playing; clips and their events are not played.
    /// </summary>
    public class Animator : Component
    {
        public float speed = 1;
        public string state;
        private Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName)
        {
            state = stateName;
        }
        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioSource : Component
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }
}

namespace UnityEngine.UI
{
}
