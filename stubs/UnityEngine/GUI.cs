// Stand-in for the Unity engine (not Unity's code): immediate-mode GUI, textures and PlayerPrefs.
// GUI rects count y from the top; each frame's GUI calls are kept in Host.drawn.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public enum ScaleMode { ScaleAndCrop }

    public class GUIStyle
    {
        public int fontSize;
        public float fixedWidth, fixedHeight;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
    }

    public struct Drawn
    {
        public string kind, text;
        public Rect rect;
    }

    public static class GUI
    {
        public static GUISkin skin;

        static void Draw(string kind, Rect position, string text)
        {
            Host.drawn.Add(new Drawn { kind = kind, rect = position, text = text });
        }

        // The first control that holds this frame's tap uses it up.
        static bool Take(Rect position)
        {
            if (Input.click == null || !position.Contains(Input.click.Value))
                return false;
            Input.click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            if (image)
                Draw("texture", position, image.name);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            // scaleMode is ignored; the texture is recorded just as the plain overload records it.
            DrawTexture(position, image);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            // The style is ignored here, whereas Unity draws the label with it.
            Draw("label", position, text);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Button(position, image ? image.name : "", style);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw("button", position, text);
            return Take(position);
        }

        // A tap in the slider sets the value at that point between its bounds.
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Draw("slider", position, value.ToString());
            Vector2? tap = Input.click;
            return Take(position) ? leftValue + (tap.Value.x - position.x) / position.width * (rightValue - leftValue) : value;
        }
    }

    // Values are kept in memory; Save writes them to a plain file that the next start reads back.
    public static class PlayerPrefs
    {
        internal static string file = "PlayerPrefs.txt";
        static Dictionary<string, object> stored;

        static Dictionary<string, object> values
        {
            get
            {
                if (stored == null)
                    stored = !File.Exists(file) ? new Dictionary<string, object>() : File.ReadAllLines(file).Select(line => line.Split('\t', 3))
                        .ToDictionary(p => p[0], p => p[1] == "int" ? (object)int.Parse(p[2]) : p[2]);
                return stored;
            }
        }

        internal static void Use(string path)
        {
            file = path;
            stored = null;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            // Values reach the file only through Save; Unity also writes them when the application
            // quits.
            File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
        }
    }
}
