using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts and the engine keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine stand-in with an empty scene and PlayerPrefs of its own.
public abstract class EngineTest
{
    protected EngineTest()
    {
        string prefs = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
        File.Delete(prefs);
        Host.Reset(prefs);
    }

    protected static T Add<T>(string name) where T : Component
    {
        return new GameObject(name, typeof(T)).GetComponent<T>();
    }

    // Gives each GameObject field of the script an object of its own, named after the field.
    protected static void Fill(Component script, bool active)
    {
        foreach (FieldInfo f in script.GetType().GetFields())
            if (f.FieldType == typeof(GameObject))
            {
                var o = new GameObject(f.Name);
                o.SetActive(active);
                f.SetValue(script, o);
            }
    }

    protected static GameObject Field(Component script, string name)
    {
        return (GameObject)script.GetType().GetField(name).GetValue(script);
    }
}
