// Stand-in for the Unity engine (not Unity's code): the player loop that runs the scripts of the
// loaded scene, one frame a call, with their invokes, coroutines and delayed destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each rigidbody steps once per frame here, by the scaled frame time; Unity instead steps
    /// physics in fixed time steps, which can be zero or several in one frame.
    /// </summary>
    internal static class PlayerLoop
    {
        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public float time, repeat;
            public int frame;
            public IEnumerator routine;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>(), routines = new List<Call>();
        internal static readonly List<KeyValuePair<float, Object>> destroying = new List<KeyValuePair<float, Object>>();
        internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static int loading = -1;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static List<T> Active<T>() where T : Component
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static List<MonoBehaviour> Running()
        {
            return Active<MonoBehaviour>().Where(b => b.enabled && b.started).ToList();
        }

        internal static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                if (Send(b, "Start") is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            foreach (Rigidbody body in Active<Rigidbody>())
                body.Step(Time.deltaTime);
            foreach (MonoBehaviour b in Running())
                Send(b, "Update");
            foreach (Call c in invokes.Where(c => c.time <= Time.time).OrderBy(c => c.time).ToList())
            {
                if (!invokes.Contains(c))
                    continue;
                if (c.repeat > 0)
                    c.time += c.repeat;
                else
                    invokes.Remove(c);
                if (c.owner)
                    Send(c.owner, c.method);
            }
            foreach (Call c in routines.Where(c => c.time <= Time.time && c.frame < Time.frameCount).ToList())
            {
                routines.Remove(c);
                Resume(c);
            }
            foreach (Animation a in Active<Animation>())
                a.Step(Time.deltaTime);
            foreach (MonoBehaviour b in Running())
                Send(b, "LateUpdate");
            Host.drawn.Clear();
            // OnGUI gets one call per frame in this stub, while Unity calls it at least once per
            // GUI event in a frame, such as layout and repaint.
            foreach (MonoBehaviour b in Running())
                Send(b, "OnGUI");
            foreach (var d in destroying.Where(d => d.Key <= Time.time).ToList())
            {
                destroying.Remove(d);
                Kill(d.Value);
            }
            invokes.RemoveAll(c => !c.owner);
            if (loading >= 0)
                Load(loading);
        }

        // Runs a coroutine up to its next yield; a coroutine whose object is inactive is dropped.
        internal static void Resume(Call c)
        {
            try
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return;
            }
            // Only WaitForSeconds delays a coroutine here, and any other yielded value resumes it
            // on the next frame; Unity waits for a yielded coroutine to finish before resuming.
            c.time = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            c.frame = Time.frameCount;
            routines.Add(c);
        }

        // Calls a script's message by name, private ones too; a missing one is skipped and an
        // exception is logged, as Unity does.
        internal static object Send(MonoBehaviour b, string name, params object[] args)
        {
            string key = b.GetType().FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            try
            {
                return m == null ? null : m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
                return null;
            }
        }

        static void Kill(Object o)
        {
            if (!o)
                return;
            o.destroyed = true;
            if (o is GameObject g)
            {
                objects.Remove(g);
                foreach (Component c in g.components)
                    c.destroyed = true;
                foreach (Transform child in g.transform.children.ToList())
                    Kill(child.gameObject);
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (o is Component c)
                c.gameObject.components.Remove(c);
        }

        // Ends the scene (its objects are destroyed) and builds scene index through its builder.
        internal static void Load(int index)
        {
            foreach (GameObject g in objects.ToList())
                Kill(g);
            invokes.Clear();
            routines.Clear();
            destroying.Clear();
            loading = -1;
            Application.loadedLevel = index;
            Host.reports.Add("loaded scene " + index);
            if (builders.TryGetValue(index, out Action build))
                build();
        }
    }
}
