// Stand-in for the Unity engine (not Unity's code): the few calls that only the host makes. It
// sets the device, registers a builder for each scene index, runs frames, gives the input for the
// next frame and reads what the last frame drew, played and reported.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<Drawn> drawn = new List<Drawn>();
        public static readonly List<string> played = new List<string>();
        public static readonly List<string> reports = new List<string>();
        static int framesPerSecond;

        // A fresh engine with an empty scene 0 and PlayerPrefs kept in prefsFile.
        public static void Reset(string prefsFile)
        {
            PlayerLoop.builders.Clear();
            PlayerLoop.Load(0);
            PlayerPrefs.Use(prefsFile);
            Device(1280, 720, RuntimePlatform.Android, 60);
            Time.time = 0;
            Time.timeScale = AudioListener.volume = 1;
            Input.acceleration = Input.mousePosition = Vector3.zero;
            ClearInput();
            drawn.Clear();
            played.Clear();
            reports.Clear();
        }

        public static void Device(int width, int height, RuntimePlatform platform, int framesPerSecond)
        {
            Screen.width = width;
            Screen.height = height;
            Application.platform = platform;
            Host.framesPerSecond = framesPerSecond;
        }

        public static void Register(int sceneIndex, Action build)
        {
            PlayerLoop.builders[sceneIndex] = build;
        }

        // Ends the current scene at once and builds scene sceneIndex.
        public static void Load(int sceneIndex)
        {
            PlayerLoop.Load(sceneIndex);
        }

        public static void Frame()
        {
            PlayerLoop.Frame(1f / framesPerSecond);
            ClearInput();
        }

        static void ClearInput()
        {
            Input.keys.Clear();
            Input.axes.Clear();
            Input.touches = new Touch[0];
            Input.mouseButton = false;
            Input.click = null;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * framesPerSecond); i > 0; i--)
                Frame();
        }

        // A tap at x, y (y from the top) in the next frame: a touch, the mouse button and a GUI click.
        public static void Tap(float x, float y)
        {
            Input.click = new Vector2(x, y);
            Input.mouseButton = true;
            Input.mousePosition = new Vector3(x, Screen.height - y, 0);
            Input.touches = new[] { new Touch { position = Input.mousePosition, phase = TouchPhase.Began } };
        }

        public static void Touches(params Touch[] touches)
        {
            Input.touches = touches;
        }

        public static void Key(KeyCode key)
        {
            Input.keys.Add(key);
        }

        public static void Axis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        public static void Acceleration(Vector3 acceleration)
        {
            Input.acceleration = acceleration;
        }
    }
}
