// Stand-in for the Unity engine (UnityEngine): time, maths, saved data, resources, sound, lights
// and renderers, with only the members that the game's scripts call. Nothing is drawn or heard:
// sounds, links and quitting are told on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float time => (float)now;
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);

        /// <summary>
        /// A negative t gives a negative result here, because the C# % operator keeps the sign of
        /// t, while Unity's PingPong always returns a value from 0 to length.
        /// </summary>
        public static float PingPong(float t, float length)
        {
            t %= 2 * length;
            return t > length ? 2 * length - t : t;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// NextDouble stays below 1, so this never returns max itself, while Unity's float Range
        /// can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * (float)random.NextDouble();
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        internal static Vector3 Multiply(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        internal static Vector3 Divide(Vector3 a, Vector3 b) => new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    public class Gradient
    {
        public GradientColorKey[] colorKeys = { new GradientColorKey(new Color(1, 1, 1, 1), 0) };

        // Blends the two keys around time; keys are in order of time.
        public Color Evaluate(float time)
        {
            GradientColorKey from = colorKeys[0];
            foreach (GradientColorKey to in colorKeys)
            {
                if (to.time >= time)
                {
                    float t = to.time > from.time ? (time - from.time) / (to.time - from.time) : 1;
                    // Alpha here is blended from the colour keys' a values, while Unity's Gradient
                    // ignores the colour keys' alpha and takes alpha from separate alpha keys.
                    return new Color(Mathf.Lerp(from.color.r, to.color.r, t), Mathf.Lerp(from.color.g, to.color.g, t),
                        Mathf.Lerp(from.color.b, to.color.b, t), Mathf.Lerp(from.color.a, to.color.a, t));
                }
                from = to;
            }
            return from.color;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int v) ? v : defaultValue;
        public static int GetInt(string key) => GetInt(key, 0);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: would open " + url);
        public static void Quit() => Console.WriteLine("Application.Quit: the player would quit");
    }

    // Loads Resources/<path>.json beside the program into a new instance of the type, once.
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!loaded.TryGetValue(path, out Object o))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
                if (!File.Exists(file))
                    return null;
                o = (Object)JsonSerializer.Deserialize(File.ReadAllText(file), systemTypeInstance, new JsonSerializerOptions { IncludeFields = true });
                o.name = path;
                loaded[path] = o;
            }
            return o;
        }
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool ignoreListenerVolume;

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1);

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            float volume = volumeScale * (ignoreListenerVolume ? 1 : AudioListener.volume);
            // A null clip throws here when clip.name is read, while Unity only logs an error.
            Console.WriteLine("AudioSource " + name + ": plays " + clip.name + " at volume " + volume);
        }
    }

    public class Light : Behaviour
    {
        float lightIntensity = 1;
        public Color color = new Color(1, 1, 1, 1);

        public float intensity
        {
            get => lightIntensity;
            set => lightIntensity = Math.Max(0, value);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }
}
