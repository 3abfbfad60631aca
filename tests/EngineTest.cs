using System.IO;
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
}
