// Stand-in for the 2D game engine, which is not here: objects, components and the host's frame.
// No rendering, no forces, no real audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        public virtual string name { get => _name; set => _name = value; }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.Components).OfType<T>().FirstOrDefault();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.Kept.Add(target as GameObject ?? ((Component)target).gameObject);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
                Engine.EndCoroutines(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            component.Order = Engine.NextOrder++;
            Components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        internal long Order;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        internal bool Awoken, Started;
        public bool enabled { get; set; } = true;
        internal bool Live => enabled && gameObject.activeSelf && Engine.Objects.Contains(gameObject);
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var routine = new Engine.Routine { Owner = this, Name = methodName, Body = (IEnumerator)Engine.Call(this, method, null) };
            Engine.Routines.Add(routine);
            Engine.Advance(routine);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var routine in Engine.Routines.Where(r => r.Owner == this && r.Name == methodName))
                routine.Done = true;
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The host's part: runs the frames that the engine would run.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour Owner;
            public string Name;
            public IEnumerator Body;
            public double ResumeAt;
            public long NotBeforeStep;
            public bool Done;
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> Kept = new HashSet<GameObject>();
        internal static readonly List<Routine> Routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static HashSet<(Collider2D, Collider2D)> colliding = new HashSet<(Collider2D, Collider2D)>();
        internal static long NextOrder;
        internal static double Clock;
        static long steps;
        internal static string PendingScene;

        /// <summary>One frame: Awake and Start, physics, input, Update, coroutines, scene load.</summary>
        public static void Step(double seconds)
        {
            steps++;
            Clock += seconds * Time.timeScale;
            Time.deltaTime = (float)(seconds * Time.timeScale);

            // Awake waits here for the next Step on an active object, unlike Unity, which calls it
            // as soon as an active object gets the component.
            foreach (var b in Behaviours().Where(b => !b.Awoken).ToList())
                if (b.Live)
                {
                    b.Awoken = true;
                    Send(b, "Awake", null);
                }
            foreach (var b in Behaviours().Where(b => b.Awoken && !b.Started).ToList())
                if (b.Live)
                {
                    b.Started = true;
                    Send(b, "Start", null);
                }

            Physics();

            Input.BeginStep();
            if (Input.GetMouseButtonDown(0))
            {
                var hit = Pick(Input.mousePosition);
                if (hit != null)
                    Send(hit.gameObject, "OnMouseDown", null);
            }

            foreach (var b in Behaviours().Where(b => b.Started).ToList())
                if (b.Live)
                    Send(b, "Update", null);

            foreach (var routine in Routines.ToList())
                if (!routine.Done && steps >= routine.NotBeforeStep && Clock >= routine.ResumeAt - 1e-9)
                    Advance(routine);
            Routines.RemoveAll(r => r.Done);

            Input.EndStep();
            if (PendingScene != null)
                LoadPendingScene();
        }

        /// <summary>Steps of 0.02 s until that much unscaled time has passed.</summary>
        public static void Run(double seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / 0.02 - 1e-9); i > 0; i--)
                Step(0.02);
        }

        /// <summary>An empty scene, time scale 1, no input, empty PlayerPrefs and no scene name.</summary>
        public static void Reset()
        {
            Objects.Clear();
            Kept.Clear();
            Routines.Clear();
            touching.Clear();
            colliding.Clear();
            Clock = 0;
            steps = 0;
            PendingScene = null;
            Time.timeScale = 1;
            Input.Reset();
            PlayerPrefs.Values.Clear();
            SceneManager.Reset();
            AdiveryUnity.Adivery.Reset();
        }

        internal static IEnumerable<Behaviour> Behaviours()
        {
            return Objects.SelectMany(o => o.Components).OfType<Behaviour>();
        }

        internal static object Call(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static void Send(Behaviour b, string message, object arg)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A disabled behaviour gets no message at all in this stub, trigger and collision
            // messages included, unlike Unity, which still sends those to disabled scripts.
            if (method != null && b.Live)
                Call(b, method, method.GetParameters().Length == 0 ? null : new[] { arg });
        }

        static void Send(GameObject target, string message, object arg)
        {
            foreach (var b in target.Components.OfType<Behaviour>().ToList())
                Send(b, message, arg);
        }

        internal static void Advance(Routine routine)
        {
            if (!routine.Body.MoveNext())
            {
                routine.Done = true;
                return;
            }
            routine.NotBeforeStep = steps + 1;
            // Any yielded value other than WaitForSeconds resumes on the next frame in this stub,
            // unlike Unity, where yielding a started coroutine waits until that coroutine
            // finishes.
            routine.ResumeAt = Clock + (routine.Body.Current is WaitForSeconds wait ? wait.Seconds : 0);
        }

        internal static void EndCoroutines(GameObject target)
        {
            foreach (var routine in Routines.Where(r => r.Owner.gameObject == target))
                routine.Done = true;
        }

        static List<Collider2D> Colliders()
        {
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.Components).OfType<Collider2D>().Where(c => c.enabled).ToList();
        }

        internal static Collider2D Pick(Vector2 point)
        {
            return Colliders().Where(c => c.Contains(point)).OrderBy(c => c.Order).LastOrDefault();
        }

        static void Physics()
        {
            var nowTouching = new HashSet<(Collider2D, Collider2D)>();
            var nowColliding = new HashSet<(Collider2D, Collider2D)>();
            var all = Colliders();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    var pair = (all[i], all[j]);
                    if (!all[i].Live || !all[j].Live || !all[i].Overlaps(all[j]))
                        continue;
                    if (all[i].isTrigger || all[j].isTrigger)
                    {
                        nowTouching.Add(pair);
                        if (!touching.Contains(pair))
                            Both(pair, "OnTriggerEnter2D", false);
                        Both(pair, "OnTriggerStay2D", false);
                    }
                    else
                    {
                        // Solid pairs get only OnCollisionEnter2D here and are never pushed apart,
                        // unlike Unity, which also sends stay and exit messages and resolves
                        // dynamic bodies. No pair in this stub needs a Rigidbody2D, though Unity
                        // requires one for these messages.
                        nowColliding.Add(pair);
                        if (!colliding.Contains(pair))
                            Both(pair, "OnCollisionEnter2D", true);
                    }
                }
            foreach (var pair in touching.Where(p => !nowTouching.Contains(p)).ToList())
                Both(pair, "OnTriggerExit2D", false);
            touching = nowTouching;
            colliding = nowColliding;
        }

        static void Both((Collider2D a, Collider2D b) pair, string message, bool collision)
        {
            Send(pair.a.gameObject, message, collision ? new Collision2D(pair.b.gameObject) : pair.b);
            Send(pair.b.gameObject, message, collision ? new Collision2D(pair.a.gameObject) : pair.a);
        }

        static void LoadPendingScene()
        {
            var name = PendingScene;
            PendingScene = null;
            // Objects that are not kept are dropped without OnDisable or OnDestroy, which Unity
            // calls when a scene unloads.
            Objects.RemoveAll(o => !Kept.Contains(o));
            Routines.RemoveAll(r => !Objects.Contains(r.Owner.gameObject));
            touching.Clear();
            colliding.Clear();
            Console.WriteLine("scene loaded: " + name);
            SceneManager.Loaded(name);
        }
    }
}
