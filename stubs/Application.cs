// Stand-in for Unity's Application, Texture2D, PlayerPrefs and WebCamTexture: files go under
// persistentDataPath, the folder that PERSISTENT_DATA_PATH names (else one in the temp folder);
// there is no screen and no camera.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath {
            get {
                var path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "Game");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // This machine is a desktop, not a phone.
        public static bool isMobilePlatform {
            get { return false; }
        }

        // Written at the end of the frame, as a blank placeholder PNG: on a desktop a relative path
        // is taken from the working folder.
        public static void CaptureScreenshot(string filename)
        {
            Host.screenshots.Add(Path.GetFullPath(filename));
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }

        public int height { get; private set; }

        // A PNG opens with its signature and the IHDR chunk, which holds the big-endian width and
        // height at bytes 16 and 20.
        public bool LoadImage(byte[] data)
        {
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            if (data.Length < 24 || !data.Take(8).SequenceEqual(signature)) {
                return false;
            }
            width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            return true;
        }
    }

    // Kept in persistentDataPath/PlayerPrefs.txt, a `key=value` line a key, read at first use.
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> prefs;

        private static string FilePath {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, string> Prefs {
            get {
                if (prefs == null) {
                    prefs = new Dictionary<string, string>();
                    var lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath) : new string[0];
                    foreach (var pair in lines.Select(l => l.Split('=', 2)).Where(p => p.Length == 2)) {
                        prefs[pair[0]] = pair[1];
                    }
                }
                return prefs;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Prefs.TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Prefs.TryGetValue(key, out var value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    // A device: no camera stands behind it.
    public class WebCamTexture
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }
}
