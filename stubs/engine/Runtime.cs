// Stand-in for the Unity engine (UnityEngine): time, input, PlayerPrefs, scene loading, logging and
// WWW. WWW makes a real HTTP GET with HttpClient, which honours the http_proxy setting.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => Driver.FrameTime;
        public static float time => (float)Driver.now;
    }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static bool down, held, up;
        internal static Vector3 pointer;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition => pointer;
        /// <summary>
        /// Always 0 here, and GetTouch always throws; Unity reports the touches currently on the
        /// screen.
        /// </summary>
        public static int touchCount => 0;

        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "no touches");
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            if (values.TryGetValue(key, out int old) && old == value) return;
            values[key] = value;
            Driver.Trace($"prefs {key} = {value}");
        }

        public static void DeleteKey(string key)
        {
            if (values.Remove(key)) Driver.Trace($"prefs {key} deleted");
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static int loadedLevel => Driver.scene;

        public static void LoadLevel(int index) => Driver.RequestLoad(index);

        public static AsyncOperation LoadLevelAsync(int index) => Driver.RequestLoad(index);

        public static void Quit()
        {
            Driver.QuitRequested = true;
            Driver.Trace("quit");
        }

        /// <summary>
        /// Only writes a trace line, whereas Unity opens the URL.
        /// </summary>
        public static void OpenURL(string url) => Driver.Trace("open URL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Driver.Log("log " + message);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
        /// <summary>
        /// Fixed at 1280 by 720, whereas Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    /// <summary>The request is made when it is created, so it is done when the coroutine resumes.</summary>
    public class WWW
    {
        public readonly string url;
        public readonly string error;
        public readonly byte[] bytes = new byte[0];

        public WWW(string url)
        {
            this.url = url;
            try
            {
                if (string.IsNullOrEmpty(url)) throw new ArgumentException("empty URL");
                using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
                using HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode) error = $"{(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>
        /// Always true because the constructor blocks until the response arrives. Unity's WWW
        /// downloads in the background and is done only when the download finishes.
        /// </summary>
        public bool isDone => true;
        public string text => Encoding.UTF8.GetString(bytes);
        public string data => text;
        public Texture2D texture => new Texture2D(url.Substring(url.LastIndexOf('/') + 1), bytes);
    }
}
