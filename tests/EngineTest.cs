using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts and the engine keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine stand-in with an empty scene and PlayerPrefs of its own.
public abstract class EngineTest
{
    protected static readonly string Prefs = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");

    protected EngineTest()
    {
        File.Delete(Prefs);
        Host.Reset(Prefs);
    }

    // The example's scene, as the game starts it, after its first frame.
    protected static void Play(int scene)
    {
        Scenes.Register();
        Host.Load(scene);
        Host.Frame();
    }

    // A tap in one frame, then the frame that shows what it did.
    protected static void Tap(float x, float y)
    {
        Host.Tap(x, y);
        Host.Frame();
        Host.Frame();
    }

    // Taps the middle of the button that the last frame drew with this text or texture.
    protected static void Press(string text)
    {
        Rect r = Host.drawn.Last(d => d.kind == "button" && d.text == text).rect;
        Tap(r.x + r.width / 2, r.y + r.height / 2);
    }

    protected static bool Shows(string text)
    {
        return Host.drawn.Any(d => d.text == text);
    }

    protected static T Add<T>(string name) where T : Component
    {
        return new GameObject(name, typeof(T)).GetComponent<T>();
    }

    // Gives each GameObject field of the script an object of its own, named after the field, and
    // fills the rest as the example fills the inspector's fields.
    protected static void Fill(Component script, bool active)
    {
        foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            var o = new GameObject(f.Name);
            o.SetActive(active);
            f.SetValue(script, o);
        }
        Scenes.Inspect(script);
    }

    protected static GameObject Field(Component script, string name)
    {
        return (GameObject)script.GetType().GetField(name).GetValue(script);
    }
}
