// Stand-in for the Unity engine, not Unity: vectors, time, randomness, settings, scenes and the small types the scripts name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
    }

    public static class Time
    {
        /// <summary>
        /// A writable field preset to one sixtieth of a second, unlike Unity, where deltaTime is
        /// read-only and measured for each frame.
        /// </summary>
        public static float deltaTime = 1f / 60f;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitRequested;
        /// <summary>
        /// Only raises a flag for the host to read, unlike Unity, where Quit shuts the running
        /// player down.
        /// </summary>
        public static void Quit() => quitRequested = true;
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static bool fullScreen;
        /// <summary>
        /// The new size and mode apply at once here, unlike Unity, where a resolution switch takes
        /// effect when the current frame has finished.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> saved;

        // Set by the host: the file that keeps the saves between starts, as Unity's do on disk. None: memory only.
        public static string file;

        static Dictionary<string, object> Saved()
        {
            if (saved != null) return saved;
            saved = new Dictionary<string, object>();
            if (file != null && File.Exists(file))
                foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                    saved[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)float.Parse(parts[2], CultureInfo.InvariantCulture);
            return saved;
        }

        static void Write()
        {
            if (file != null)
                File.WriteAllLines(file, saved.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + ((IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key, int defaultValue = 0) => Saved().TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Saved().TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        /// <summary>
        /// Every change is written to the file at once, unlike Unity, which writes preferences to
        /// disk on quit or on Save.
        /// </summary>
        public static void SetInt(string key, int value) { Saved()[key] = value; Write(); }
        public static void SetFloat(string key, float value) { Saved()[key] = value; Write(); }
        public static void DeleteKey(string key) { Saved().Remove(key); Write(); }
        public static void DeleteAll() { Saved().Clear(); Write(); }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out var v) ? v : 0;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public Vector2 size = new Vector2(1, 1);
        public Bounds bounds => new Bounds(transform.position, size);
    }

    public class Camera : Behaviour { }

    public class StateMachineBehaviour : Object { }

    public class TextAreaAttribute : Attribute { public TextAreaAttribute(int minLines, int maxLines) { } }

    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int active = -1;
        static int? next;

        // Called by the host: the builder makes the scene's objects, as the scene file would.
        public static void Register(int buildIndex, Action build) => builders[buildIndex] = build;
        public static event Action<Scene> sceneLoaded;
        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        internal static void EndOfFrame()
        {
            if (next == null) return;
            int index = next.Value;
            next = null;
            if (!builders.TryGetValue(index, out var build)) { Debug.Log("Scene " + index + " is not in the build"); return; }
            Engine.Reset();
            active = index;
            build();
            sceneLoaded?.Invoke(GetActiveScene());
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour { }
}
