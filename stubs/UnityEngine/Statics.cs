// Stand-in for the Unity engine's static services: time, input, screen, device, log, application.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// These are plain settable fields that the stub never advances. In Unity they are read-only,
    /// and the engine updates them each frame.
    /// </summary>
    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float realtimeSinceStartup;
        public static int frameCount;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape, Space, Return }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Input the host or a test sets; downs and ups last one frame.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static readonly bool[] mouseButtons = new bool[3];
        public static readonly bool[] mouseButtonsDown = new bool[3];
        public static readonly bool[] mouseButtonsUp = new bool[3];
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonsDown[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return mouseButtonsUp[button];
        }

        public static bool GetMouseButton(int button)
        {
            return mouseButtons[button];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            System.Array.Clear(mouseButtonsDown, 0, 3);
            System.Array.Clear(mouseButtonsUp, 0, 3);
        }
    }

    public static class Screen
    {
        public static int height = 720;
        public static float dpi = 160;
    }

    public static class SystemInfo
    {
        public static int graphicsMemorySize = 512;
        public static int systemMemorySize = 1024;
        public static int graphicsShaderLevel = 30;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        public static string streamingAssetsPath
        {
            get { return System.IO.Path.Combine(System.AppContext.BaseDirectory, "StreamingAssets"); }
        }

        /// <summary>Quitting writes the saved preferences, as the player does.</summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            System.Console.WriteLine("Error: " + message);
        }
    }

    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }
    }

    public struct LayerMask
    {
        private static readonly string[] builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>
        /// Only the six built-in slots are known here, so any user-defined layer name gives -1.
        /// Unity also finds layers defined in the project settings.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(builtin, layerName);
        }
    }
}
