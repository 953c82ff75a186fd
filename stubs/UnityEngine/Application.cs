// Stand-in for UnityEngine (the engine is not here): Application (a Linux player; data folders beside the current
// directory, settable by the start), PlayerPrefs kept in a file, Screen, SystemInfo, Input (fed by the start),
// Handheld, a plain Microphone and the location service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum ScreenOrientation
    {
        Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5,
        Landscape = 3
    }

    public static class Application
    {
        static string s_strPersistent = Path.Combine(Environment.CurrentDirectory, "persistent");
        static string s_strStreaming = Path.Combine(Environment.CurrentDirectory, "StreamingAssets");
        static string s_strData = Environment.CurrentDirectory;
        static readonly List<string> s_listOpenedURLs = new List<string>();

        /// <summary>Sets the data folders (the start and tests call it before anything reads them); null keeps one.</summary>
        public static void SetDataFolders(string persistentDataPath, string streamingAssetsPath, string dataPath = null)
        {
            s_strPersistent = persistentDataPath ?? s_strPersistent;
            s_strStreaming = streamingAssetsPath ?? s_strStreaming;
            s_strData = dataPath ?? s_strData;
        }

        /// <summary>A Linux player unless the start sets another (Android: the stand-in phone answers the bridge).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(s_strPersistent);
                return s_strPersistent;
            }
        }

        public static string streamingAssetsPath => s_strStreaming;
        public static string dataPath => s_strData;
        public static string version { get; set; } = "1.0";
        public static string identifier { get; set; } = "com.standin.game";
        public static string productName { get; set; } = "Game";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Set once Quit was called; the start stops pumping frames then.</summary>
        public static bool quitRequested { get; private set; }

        /// <summary>Every URL OpenURL was asked to open, oldest first.</summary>
        public static IList<string> openedURLs => s_listOpenedURLs;

        public static void Quit()
        {
            if (!quitRequested)
            {
                quitRequested = true;
                EngineLoop.SendToAll("OnApplicationQuit");
            }
        }

        public static void OpenURL(string url)
        {
            s_listOpenedURLs.Add(url);
            Debug.Log("OpenURL: " + url);
        }
    }

    /// <summary>Kept in persistentDataPath/PlayerPrefs.txt, one "type key value" line each (key and value URL-escaped), written on each change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_dictValues;
        static string s_strLoadedFrom;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                string strPath = FilePath;
                if (s_dictValues != null && s_strLoadedFrom == strPath)
                {
                    return s_dictValues;
                }
                s_dictValues = new Dictionary<string, object>();
                s_strLoadedFrom = strPath;
                if (File.Exists(strPath))
                {
                    foreach (string strLine in File.ReadAllLines(strPath))
                    {
                        string[] arr = strLine.Split(' ');
                        if (arr.Length != 3)
                        {
                            continue;
                        }
                        string strKey = Uri.UnescapeDataString(arr[1]), strValue = Uri.UnescapeDataString(arr[2]);
                        s_dictValues[strKey] = arr[0] == "i" ? int.Parse(strValue) : arr[0] == "f" ?
                            float.Parse(strValue, System.Globalization.CultureInfo.InvariantCulture) : (object)strValue;
                    }
                }
                return s_dictValues;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            Save();
        }

        static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out object value) && value is T t ? t : defaultValue;
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string strType = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string strValue = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(strType).Append(' ').Append(Uri.EscapeDataString(kv.Key)).Append(' ').Append(Uri.EscapeDataString(strValue)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
    }

    public static class SystemInfo
    {
        public static string deviceModel => "StandIn PC";
        public static string deviceUniqueIdentifier => "standin-" + Environment.MachineName.ToLowerInvariant();
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Home = 278, End = 279,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    /// <summary>No device here: the start presses keys and mouse buttons through PressKey/PressMouseButton.</summary>
    public static class Input
    {
        static readonly Dictionary<KeyCode, (int n32Down, int n32Up)> s_dictKeyFrames = new Dictionary<KeyCode, (int, int)>();
        public static Vector3 mousePosition { get; set; }
        public static LocationService location { get; } = new LocationService();

        /// <summary>The key is down (GetKeyDown and GetKey true) during the next frame only.</summary>
        public static void PressKey(KeyCode key) => s_dictKeyFrames[key] = (Time.frameCount + 1, Time.frameCount + 2);

        /// <summary>The button goes down at <paramref name="position"/> during the next frame, is held
        /// <paramref name="n32Frames"/> frames and goes up the frame after.</summary>
        public static void PressMouseButton(int button, Vector3 position, int n32Frames = 1)
        {
            mousePosition = position;
            s_dictKeyFrames[KeyCode.Mouse0 + button] = (Time.frameCount + 1, Time.frameCount + 1 + n32Frames);
        }

        public static bool GetKeyDown(KeyCode key) => s_dictKeyFrames.TryGetValue(key, out var t) && t.n32Down == Time.frameCount;
        public static bool GetKey(KeyCode key) => s_dictKeyFrames.TryGetValue(key, out var t) && t.n32Down <= Time.frameCount && Time.frameCount < t.n32Up;
        public static bool GetKeyUp(KeyCode key) => s_dictKeyFrames.TryGetValue(key, out var t) && t.n32Up == Time.frameCount;
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
    }

    /// <summary>No location here: the service never runs.</summary>
    /// <summary>No GPS here: stopped, unless a run sets Fix (the device's position; then running with it).</summary>
    /// <summary>A phone's location service has a fix at the phone's position once started (the start sets it from the
    /// settings); the desktop player's never has one.</summary>
    public class LocationService
    {
        public static LocationInfo PhonePosition { get; set; }
        bool m_bStarted;
        public void Start() => m_bStarted = true;
        public LocationServiceStatus status => m_bStarted && Application.platform == RuntimePlatform.Android ? LocationServiceStatus.Running : LocationServiceStatus.Stopped;
        public LocationInfo lastData => status == LocationServiceStatus.Running ? PhonePosition : default;
    }

    public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

    public struct LocationInfo
    {
        public LocationInfo(float fLatitude, float fLongitude) { latitude = fLatitude; longitude = fLongitude; }
        public float latitude { get; }
        public float longitude { get; }
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }

    /// <summary>A plain microphone, one device: a recording holds the seconds from Start to End (the frames' game time), the samples
    /// a run sets in Heard (what is said into it) and then the faint hiss of a quiet room.</summary>
    public static class Microphone
    {
        static AudioClip s_pcClip;
        static int s_n32StartFrame;
        public static float[] Heard { get; set; }
        public static string[] devices => new[] { "Microphone" };

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_n32StartFrame = Time.frameCount;
            return s_pcClip = AudioClip.Create("Microphone", Math.Max(1, lengthSec * frequency), 1, frequency, false);
        }

        public static void End(string deviceName)
        {
            float[] arr = new float[Math.Min(s_pcClip.samples, (int)Math.Round((Time.frameCount - s_n32StartFrame) * Time.deltaTime * s_pcClip.frequency))];
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = Heard != null && i < Heard.Length ? Heard[i] : (i % 2 == 0 ? 0.001f : -0.001f);
            }
            s_pcClip.SetData(arr, 0);
            s_pcClip = null;
        }

        public static bool IsRecording(string deviceName) => s_pcClip != null;
    }
}
