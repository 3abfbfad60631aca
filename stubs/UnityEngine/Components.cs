// Stand-in for the Unity engine (not Unity's code): plain physics, the camera, legacy animation,
// audio and renderers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 1, FreezePositionY = 2, FreezePositionZ = 4,
        FreezeRotationX = 8, FreezeRotationY = 16, FreezeRotationZ = 32,
        FreezeAll = 63
    }

    // Stepped once a frame: gravity while useGravity, forces, drag, then the move and the
    // OnCollisionEnter of each collider it first overlaps.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1, drag;
        public bool useGravity = true, freezeRotation;
        public RigidbodyConstraints constraints;
        Vector3 force;
        HashSet<Collider> touching = new HashSet<Collider>();

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        /// <summary>
        /// The position changes at once here, whereas Unity applies MovePosition during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }

        public void AddForce(Vector3 force)
        {
            this.force = this.force + force;
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z));
        }

        internal override Component Clone()
        {
            var c = (Rigidbody)base.Clone();
            c.touching = new HashSet<Collider>();
            return c;
        }

        internal void Step(float dt)
        {
            if (useGravity)
                velocity.y -= 9.81f * dt;
            velocity = (velocity + force * (dt / mass)) * Mathf.Clamp01(1 - drag * dt);
            force = Vector3.zero;
            // Only the position flags are read; the stub never rotates a body, so freezeRotation
            // and the rotation flags have no effect.
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
            if (velocity.magnitude == 0)
                return;
            transform.position = transform.position + velocity * dt;
            foreach (Collider mine in gameObject.components.OfType<Collider>().ToList())
                foreach (Collider other in PlayerLoop.Active<Collider>().Where(c => c.gameObject != gameObject))
                {
                    if (!mine.Overlaps(other))
                        touching.Remove(other);
                    else if (touching.Add(other))
                    {
                        foreach (MonoBehaviour b in gameObject.components.OfType<MonoBehaviour>().ToList())
                            PlayerLoop.Send(b, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
                        foreach (MonoBehaviour b in other.gameObject.components.OfType<MonoBehaviour>().ToList())
                            PlayerLoop.Send(b, "OnCollisionEnter", new Collision { gameObject = gameObject });
                    }
                }
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    // Colliders are boxes aligned to the world axes around the object's position.
    public class Collider : Component
    {
        internal virtual Vector3 size { get { return new Vector3(1, 1, 1); } }

        internal Vector3 min { get { return transform.position - Extents(); } }
        internal Vector3 max { get { return transform.position + Extents(); } }

        Vector3 Extents()
        {
            return new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) / 2;
        }

        internal bool Overlaps(Collider other)
        {
            return Enumerable.Range(0, 3).All(i => min[i] <= other.max[i] && other.min[i] <= max[i]);
        }
    }

    public class BoxCollider : Collider { }

    public class CapsuleCollider : Collider
    {
        /// <summary>
        /// This is a fixed 1 by 2 by 1 box, unlike Unity's CapsuleCollider, which is a capsule
        /// whose radius and height can be set.
        /// </summary>
        internal override Vector3 size { get { return new Vector3(1, 2, 1); } }
    }

    public class CharacterController : Collider
    {
        internal override Vector3 size { get { return new Vector3(1, 2, 1); } }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo);
        }

        // The nearest active collider that the ray enters; one that holds the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float nearest = float.PositiveInfinity;
            foreach (Collider c in PlayerLoop.Active<Collider>())
            {
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                int axis = -1;
                for (int i = 0; i < 3; i++)
                {
                    if (d[i] == 0)
                    {
                        if (origin[i] < c.min[i] || origin[i] > c.max[i])
                            exit = -1;
                        continue;
                    }
                    float a = (c.min[i] - origin[i]) / d[i], b = (c.max[i] - origin[i]) / d[i];
                    if (Math.Min(a, b) > enter)
                    {
                        enter = Math.Min(a, b);
                        axis = i;
                    }
                    exit = Math.Min(exit, Math.Max(a, b));
                }
                if (axis < 0 || enter < 0 || enter > exit || enter >= nearest)
                    continue;
                nearest = enter;
                var normal = new float[3];
                normal[axis] = -Math.Sign(d[axis]);
                hitInfo = new RaycastHit { collider = c, point = origin + d * enter, normal = new Vector3(normal[0], normal[1], normal[2]) };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        // The first active camera tagged MainCamera.
        public static Camera main { get { return PlayerLoop.Active<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }

        // From the camera's position through that point of its view (0..1 on each axis).
        public Ray ViewportPointToRay(Vector3 position)
        {
            float h = 2 * MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            var local = new Vector3((position.x - 0.5f) * h * Screen.width / Screen.height, (position.y - 0.5f) * h, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public enum WrapMode { Default, Once, Loop }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
        public int layer;
        public float speed = 1, length = 1;
        internal float time;
        internal bool playing;
    }

    // One state for each clip name, made when the name is first used. A state stops at its length
    // unless it loops.
    public class Animation : Behaviour
    {
        public WrapMode wrapMode;
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                // An unknown name makes a new state here, whereas Unity's indexer gives null when
                // the Animation has no clip of that name.
                if (!states.TryGetValue(name, out AnimationState state))
                    states[name] = state = new AnimationState { name = name };
                return state;
            }
        }

        public bool isPlaying { get { return states.Values.Any(s => s.playing); } }

        public bool IsPlaying(string name)
        {
            return states.TryGetValue(name, out AnimationState state) && state.playing;
        }

        // Stops the other states of its layer and plays this one from the start.
        public void Play(string animation)
        {
            AnimationState state = this[animation];
            foreach (AnimationState other in states.Values.Where(s => s.layer == state.layer))
                other.playing = false;
            state.playing = true;
            state.time = 0;
        }

        public void CrossFade(string animation, float fadeLength)
        {
            // fadeLength is ignored: the clip starts at once with no blend, where Unity fades over
            // that time.
            if (!IsPlaying(animation))
                Play(animation);
        }

        public void Stop()
        {
            foreach (AnimationState state in states.Values)
                state.playing = false;
        }

        public void Stop(string name)
        {
            if (states.TryGetValue(name, out AnimationState state))
                state.playing = false;
        }

        internal override Component Clone()
        {
            var c = (Animation)base.Clone();
            c.states = states.Values.ToDictionary(s => s.name, s => new AnimationState { name = s.name, wrapMode = s.wrapMode, layer = s.layer, speed = s.speed, length = s.length });
            return c;
        }

        internal void Step(float dt)
        {
            foreach (AnimationState state in states.Values.Where(s => s.playing))
            {
                state.time += dt * state.speed;
                if ((state.wrapMode == WrapMode.Default ? wrapMode : state.wrapMode) != WrapMode.Loop && state.time >= state.length)
                    state.playing = false;
            }
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class TrailRenderer : Renderer
    {
        public float time;
    }

    public class AudioClip : Object { }

    // What an unmuted source plays is kept in Host.played.
    public class AudioSource : Behaviour
    {
        public bool mute;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            // volumeScale is ignored, and the clip is only recorded as PlayClipAtPoint records it,
            // with nothing played through this source.
            if (!mute)
                PlayClipAtPoint(clip, transform.position);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip)
                Host.played.Add(clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
