// Stand-in for the Unity engine (not Unity's code): input, time, screen, the application and its
// resources, as the host sets them.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    // Positions count y from the bottom of the screen. The host sets what holds for the next frame.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static bool mouseButton;
        internal static Vector2? click;

        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        /// <summary>
        /// Only button 0 can read true in this stub, unlike Unity, where buttons 1 and 2 report the
        /// right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button)
        {
            return mouseButton && button == 0;
        }
    }

    public static class iPhoneInput
    {
        public static Vector3 acceleration { get { return Input.acceleration; } }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    // As in Unity, a script's constructor or field initializer runs while the scene loads and may
    // not read the screen: the read throws.
    public static class Screen
    {
        static int w, h;
        internal static bool constructing;
        public static int width { get { return Read(w); } internal set { w = value; } }
        public static int height { get { return Read(h); } internal set { h = value; } }

        static int Read(int value)
        {
            if (constructing)
                throw new ArgumentException("Screen can only be read from Awake or Start, not from a constructor or field initializer.");
            return value;
        }
    }

    public enum RuntimePlatform { Android, WindowsEditor }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static RuntimePlatform platform { get; internal set; }

        // The scene ends at the end of this frame.
        public static void LoadLevel(int index)
        {
            PlayerLoop.loading = index;
        }

        /// <summary>
        /// Only records the address here, while Unity opens it in the device's browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Host.reports.Add("opened " + url);
        }

        public static void Quit()
        {
            Host.reports.Add("quit");
        }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Host.reports.Add("activity indicator style " + style);
        }

        public static void StartActivityIndicator()
        {
            Host.reports.Add("activity indicator started");
        }
    }

    // Loads the images of the project's Resources folder (copied beside the program) as textures.
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        /// <summary>
        /// Only a PNG file is found here, and only as a Texture2D sized from its header, while
        /// Unity loads any asset type from Resources.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file) || !systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
                return null;
            byte[] png = File.ReadAllBytes(file);
            return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))) { name = path };
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
