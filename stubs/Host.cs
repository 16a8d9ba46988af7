// Stand-in for the Unity engine: the host's part that the start and the tests call. It runs the
// scripts' messages in the engine's order, the frame loop, coroutines and end-of-frame destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<GameObject> toDestroy = new List<GameObject>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static float unsteppedTime;
        private static bool loading;

        public static IReadOnlyList<GameObject> Objects => objects;
        // Exceptions that the scripts threw; the engine logs them and goes on.
        public static readonly List<Exception> Errors = new List<Exception>();

        // Sets a serialized field, as the scene file does.
        public static void Set(object target, string field, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (info != null)
                {
                    info.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Log(Exception exception)
        {
            Errors.Add(exception);
            Console.Error.WriteLine("Exception: " + exception);
        }

        internal static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                messages[key] = method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        // The components of a kind on the active objects.
        internal static List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        private static List<MonoBehaviour> Behaviours(GameObject gameObject) => gameObject.components.OfType<MonoBehaviour>().ToList();

        // Sends a message to every behaviour that is active when its turn comes.
        private static void Broadcast(string message, Func<MonoBehaviour, bool> filter = null)
        {
            foreach (MonoBehaviour behaviour in objects.ToList().SelectMany(Behaviours))
            {
                if (behaviour && behaviour.gameObject.activeInHierarchy && (filter == null || filter(behaviour)))
                {
                    Send(behaviour, message);
                }
            }
        }

        private static void Enable(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            Send(behaviour, "OnEnable");
        }

        internal static void Added(Component component)
        {
            if (!loading && component is MonoBehaviour behaviour && component.gameObject.activeInHierarchy)
            {
                Enable(behaviour);
            }
        }

        internal static void ActiveChanged(GameObject gameObject)
        {
            if (loading)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            foreach (MonoBehaviour behaviour in Behaviours(gameObject))
            {
                if (active)
                {
                    Enable(behaviour);
                }
                else
                {
                    // Deactivating an object ends its coroutines.
                    Send(behaviour, "OnDisable");
                    coroutines.RemoveAll(c => c.owner == behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToList())
            {
                if (child.gameObject.activeSelf)
                {
                    ActiveChanged(child.gameObject);
                }
            }
        }

        // Builds a scene: objects made inside build wake up together once it returns.
        public static void Load(Action build)
        {
            loading = true;
            try
            {
                build();
            }
            finally
            {
                loading = false;
            }
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
            {
                Enable(behaviour);
            }
            // Nothing reaches a scene before its first frame's Start.
            StartNew();
        }

        private static void StartNew() => Broadcast("Start", b => !b.started && (b.started = true));

        // Removes the objects: every OnDisable and OnDestroy runs before any of them counts as destroyed.
        internal static void Remove(List<GameObject> removed)
        {
            removed = removed.SelectMany(Family).Distinct().ToList();
            foreach (GameObject gameObject in removed)
            {
                foreach (MonoBehaviour behaviour in Behaviours(gameObject).Where(b => b.awoken))
                {
                    if (gameObject.activeInHierarchy)
                    {
                        Send(behaviour, "OnDisable");
                    }
                    Send(behaviour, "OnDestroy");
                }
            }
            foreach (GameObject gameObject in removed)
            {
                gameObject.destroyed = true;
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.transform.parent = null;
                objects.Remove(gameObject);
            }
            coroutines.RemoveAll(c => c.owner.destroyed);
        }

        private static IEnumerable<GameObject> Family(GameObject gameObject) =>
            new[] { gameObject }.Concat(gameObject.transform.children.SelectMany(c => Family(c.gameObject)));

        internal static void Destroy(Object target)
        {
            // Only whole objects are queued; a component passed here is ignored, whereas Unity's
            // Destroy removes that component from its object.
            if (target is GameObject gameObject && !toDestroy.Contains(gameObject))
            {
                toDestroy.Add(gameObject);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            Step(coroutine);
            return coroutine;
        }

        private static void Step(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Log(e);
                return;
            }
            // This stub only ever resumes a coroutine that yielded null, WaitForSeconds or
            // WaitForFixedUpdate. Any other yielded value, such as a nested coroutine or
            // WaitForEndOfFrame, keeps it waiting forever, while Unity resumes those too.
            if (coroutine.routine.Current is WaitForSeconds wait)
            {
                coroutine.resumeAt = Time.time + wait.seconds;
            }
            coroutines.Add(coroutine);
        }

        private static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine coroutine in coroutines.Where(ready).ToList())
            {
                if (coroutines.Remove(coroutine))
                {
                    Step(coroutine);
                }
            }
        }

        // One frame: Start, the fixed steps that scaled time has reached (FixedUpdate, physics,
        // WaitForFixedUpdate), Update, coroutines, then destruction.
        public static void Frame(float seconds = 0.02f)
        {
            StartNew();
            // A frame lasts a fixed 0.02 s by default here, while Unity's frame time follows the
            // real clock.
            unsteppedTime += seconds * Time.timeScale;
            while (unsteppedTime >= Time.fixedDeltaTime)
            {
                unsteppedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
                Resume(c => c.routine.Current is WaitForFixedUpdate);
            }
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // No LateUpdate is sent in this stub, unlike Unity, which calls it after every Update.
            Broadcast("Update");
            // A small margin absorbs the rounding of summed frame times.
            Resume(c => c.routine.Current == null || c.routine.Current is WaitForSeconds && Time.time >= c.resumeAt - 0.001f);
            Remove(toDestroy.ToList());
            toDestroy.Clear();
        }

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / Time.fixedDeltaTime); frame++)
            {
                Frame();
            }
        }
    }
}
