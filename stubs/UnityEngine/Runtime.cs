// Stand-in for Unity (the engine can't be had here): time, platform, saved preferences, sound and assets, with
// only what the scripts call. Nothing can be heard or drawn here: AudioSource keeps a record of the clips it was
// asked to play, and Sprite and AudioClip are blank placeholders with a name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.frameCount / Engine.framesPerSecond;
        public static float deltaTime => 1f / Engine.framesPerSecond;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer, IPhonePlayer, Android }

    // what the device reports; the host sets it before the scene starts
    public static class Application
    {
        public static int targetFrameRate { get; set; }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get; set; } = "PC";
    }

    // kept in a plain file of "key=value" lines: PLAYERPREFS_PATH, or a file under the user's home as Unity keeps it
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> values;

        private static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "PlayerPrefs");

        private static Dictionary<string, int> Values => values ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value) => Values[key] = value;
        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "=" + kv.Value));
        }

        // read again from the file, as a new start of the game does
        internal static void Reload() => values = null;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }
}
