// Stand-in for the engine's parts, which are not here: transforms, colliders,
// animators, audio, input, time, PlayerPrefs. What a player would see or hear is a console line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }

        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }

        /// <summary>
        /// This stub only stores the parent, so the child's position does not follow it, unlike
        /// Unity.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent = p;
        }
    }

    /// <summary>A box of size centred on its transform's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Contains(Vector2 p)
        {
            return Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.y - transform.position.y) <= size.y / 2;
        }

        internal bool Overlaps(Collider2D other)
        {
            return Math.Abs(other.transform.position.x - transform.position.x) < (size.x + other.size.x) / 2
                && Math.Abs(other.transform.position.y - transform.position.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; }
        public Transform transform => collider?.transform;

        internal RaycastHit2D(Collider2D hit)
        {
            collider = hit;
        }

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        /// <summary>With the zero direction that the game passes, a point query: the click's pick.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            // A non-zero direction and the distance are ignored too, unlike Unity, which casts
            // along the direction.
            return new RaycastHit2D(Engine.Pick(origin));
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        /// <summary>
        /// Returns its argument unchanged, unlike Unity, which maps screen pixels through the
        /// camera; so here a click's numbers are world coordinates.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    /// <summary>Entry state "Idle"; a state started with Play goes back to "Idle" after one second.</summary>
    public class Animator : Behaviour
    {
        string state = "Idle";
        double since;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        string Current => state != "Idle" && Engine.Clock - since >= 1 - 1e-9 ? "Idle" : state;

        public void Play(string stateName)
        {
            if (Current == stateName)
                return;
            state = stateName;
            since = Engine.Clock;
            Console.WriteLine(name + " plays " + stateName);
        }

        public void SetBool(string key, bool value)
        {
            bools[key] = value;
        }

        public bool GetBool(string key)
        {
            return bools.TryGetValue(key, out var value) && value;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo(Current);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string current)
        {
            state = current;
        }

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Once set, this stays true until Stop is called, unlike Unity, where it turns false when
        /// the clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip oneShot)
        {
            isPlaying = true;
            Console.WriteLine(name + " sounds " + oneShot?.name);
        }

        /// <summary>Starts its clip from the beginning, as the engine does, even when it is playing.</summary>
        public void Play()
        {
            Console.WriteLine(name + " sounds " + clip?.name);
            isPlaying = true;
        }

        public void Stop()
        {
            if (isPlaying)
                Console.WriteLine(name + " falls silent");
            isPlaying = false;
        }
    }

    public class LineRenderer : Component
    {
        Vector3[] positions = new Vector3[0];

        public void SetPositions(Vector3[] points)
        {
            positions = (Vector3[])points.Clone();
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class Input
    {
        static Vector3? nextClick, click;
        static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && click.HasValue;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        /// <summary>Host: a left click at this point in the next step.</summary>
        public static void Click(Vector2 point)
        {
            nextClick = point;
        }

        /// <summary>Host: a key pressed in the next step.</summary>
        public static void Press(KeyCode key)
        {
            nextKeys.Add(key);
        }

        internal static void BeginStep()
        {
            click = nextClick;
            nextClick = null;
            if (click.HasValue)
                mousePosition = click.Value;
            keys.UnionWith(nextKeys);
            nextKeys.Clear();
        }

        internal static void EndStep()
        {
            click = null;
            keys.Clear();
        }

        internal static void Reset()
        {
            EndStep();
            nextClick = null;
            nextKeys.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    /// <summary>Kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> Values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The run goes on after this line, unlike a Unity build, which closes.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("application quits");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("opens " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
