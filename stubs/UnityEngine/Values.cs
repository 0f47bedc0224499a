// Stand-in for Unity's value types and small static services (Vector3, Color, Time, Random, Application, PlayerPrefs, Resources):
// only the members the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        // As Unity writes it: "(1.0, 2.0, 3.0)", or each component in the format given, whatever the culture.
        public override string ToString() => ToString("F1");

        public string ToString(string format) =>
            string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x.ToString(format, CultureInfo.InvariantCulture),
                y.ToString(format, CultureInfo.InvariantCulture), z.ToString(format, CultureInfo.InvariantCulture));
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

    public enum KeyCode { A, W, Escape }

    public enum RuntimePlatform { WindowsPlayer, Android }

    public static class Time
    {
        // A fixed frame of 1/60 s; game time is counted in frames, so waits end on the frame they are due.
        public const float deltaTime = 1f / 60f;
        public static int frameCount { get; internal set; }
        public static float time => frameCount * deltaTime;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// Gives min up to but, apart from float rounding, not including max, while Unity's float
        /// Range can also return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
        // The game's Assets/, fixed when the player starts (Engine.Reset), whatever the working folder is later.
        public static string dataPath { get; internal set; }
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// Values live only in memory and are lost with the process, whereas Unity keeps them
        /// across runs.
        /// </summary>
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // The host's part: what the project's Resources folder would hold.
        public static void Register(string path, GameObject prefab) => prefabs[path] = prefab;

        public static T Load<T>(string path) where T : Object => prefabs.TryGetValue(path, out GameObject prefab) ? prefab.GetComponent<T>() : null;
    }
}
