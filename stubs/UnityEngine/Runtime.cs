// Stand-in for the Unity engine's values and services that the scripts call: vectors, time,
// input, logging, random numbers, sound sources, level loading and PlayerPrefs (kept in
// playerprefs.txt in the working directory, so they last across runs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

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

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public static class Time
    {
        /// <summary>The frame's time times timeScale, set as each frame starts.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        /// <summary>The key the host pressed; it reads as down for the next frame only.</summary>
        public static KeyCode pressed;
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == pressed; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A level load; it is finished at once, so a coroutine waiting on it resumes next frame.</summary>
    public class AsyncOperation { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>A level's own scene (its track) is engine content that is not here: loading one records its name.</summary>
        public static string loadedLevelName = "StartScene";
        public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable()
            ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        /// <summary>The start scene is the only scene built here; it is built again at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.loadPending = true; }
        public static void LoadLevel(string name) { Engine.loadPending = true; }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            loadedLevelName = levelName;
            return new AsyncOperation();
        }

        public static void OpenURL(string url) { Debug.Log("Opening " + url); }
    }

    public static class PlayerPrefs
    {
        public static readonly string path = "playerprefs.txt";
        static Dictionary<string, object> values = Load();

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (!File.Exists(path)) return loaded;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new[] { ' ', '=' }, 3);
                loaded[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : (object)parts[2];
            }
            return loaded;
        }

        static void Save()
        {
            File.WriteAllLines(path, values.OrderBy(pair => pair.Key, StringComparer.Ordinal)
                .Select(pair => (pair.Value is int ? "int " : "string ") + pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value; Save(); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); Save(); }
    }
}
