// Part of a stand-in of the Unity engine for running the game's scripts headless. This file is the
// host's frame loop, public so that the program's start and the tests drive it. (It is named
// PlayerLoop, not Player, because the game has Player types of its own that files importing
// UnityEngine would then find twice.)
//   PlayerLoop.Frame()              one frame: Time advances by FrameTime (scaled by
//                                   Time.timeScale), then Start of new scripts, Update, moving
//                                   NavMeshAgents, Invoke timers, coroutines waiting on null /
//                                   WaitForSeconds / WaitForFixedUpdate / a Coroutine / a WWW or
//                                   AsyncOperation, LateUpdate, WaitForEndOfFrame coroutines, and
//                                   last the Destroy calls that are due.
//   PlayerLoop.RunFrames(n)         n frames.
//   PlayerLoop.RunUntil(done, max)  frames until done() is true (checked before each frame), at
//                                   most max, with a pause of about 1 ms of real time after each;
//                                   answers done().
//   PlayerLoop.Reset()              destroys every object at once and clears coroutines, timers,
//                                   Time, PlayerPrefs, the active scene, the log callback and the
//                                   bundle cache, so a test starts clean (Resources search paths
//                                   stay).
// Frames run on the calling thread; work of other threads (HTTP) is seen only by polling. An
// exception thrown by a script is written through Debug.LogException and the loop goes on, as in
// Unity. Messages are found by reflection, private ones included, on the script's class and its
// bases. There is no physics step, no rendering and no OnGUI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>Seconds of one frame (before Time.timeScale).</summary>
        public const float FrameTime = 1f / 30f;

        private enum Phase { Idle, Update, EndOfFrame }

        private static readonly List<GameObject> gameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        private static readonly List<Timer> timers = new List<Timer>();
        private static readonly List<NavMeshAgent> movingAgents = new List<NavMeshAgent>();
        private static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        private static Phase phase = Phase.Idle;

        private sealed class Timer
        {
            public MonoBehaviour Owner;
            public string MethodName;
            public double Time;
        }

        public static void Frame()
        {
            Time.Advance(FrameTime);
            phase = Phase.Update;
            try
            {
                RunStarts();
                foreach (var behaviour in behaviours.ToArray())
                {
                    if (behaviour.started && behaviour.onEnableCalled && !behaviour.isDestroyed) CallMessage(behaviour, "Update");
                }
                foreach (var agent in movingAgents.ToArray())
                {
                    if (!agent.Step()) movingAgents.Remove(agent);
                }
                RunTimers();
                RunCoroutines(false);
                foreach (var behaviour in behaviours.ToArray())
                {
                    if (behaviour.started && behaviour.onEnableCalled && !behaviour.isDestroyed) CallMessage(behaviour, "LateUpdate");
                }
                phase = Phase.EndOfFrame;
                RunCoroutines(true);
                RunDestroys();
            }
            finally
            {
                phase = Phase.Idle;
            }
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>Pauses about a millisecond of real time after each frame, so other threads' work can finish.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !done(); i++)
            {
                Frame();
                Thread.Sleep(1);
            }
            return done();
        }

        public static void Reset()
        {
            foreach (var go in gameObjects.ToArray())
            {
                if (!go.isDestroyed && go.transform.parentValue == null) DestroyNow(go);
            }
            gameObjects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            timers.Clear();
            movingAgents.Clear();
            Time.ResetClock();
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.Clear();
            Application.RegisterLogCallback(null);
            Caching.Clear();
        }

        internal static IEnumerable<GameObject> AllGameObjects() { return gameObjects.ToArray(); }

        internal static void Register(GameObject go)
        {
            gameObjects.Add(go);
            foreach (var c in go.components)
            {
                var behaviour = c as MonoBehaviour;
                if (behaviour != null) Register(behaviour);
            }
            foreach (var child in go.transform.children) Register(child.gameObject);
        }

        internal static void Register(MonoBehaviour behaviour) { behaviours.Add(behaviour); }

        private static void RunStarts()
        {
            // Scripts enabled during a Start get their Start in the same pass.
            while (true)
            {
                var pending = behaviours.Where(b => !b.started && b.onEnableCalled && !b.isDestroyed).ToArray();
                if (pending.Length == 0) return;
                foreach (var behaviour in pending)
                {
                    if (behaviour.started || !behaviour.onEnableCalled || behaviour.isDestroyed) continue;
                    behaviour.started = true;
                    CallMessage(behaviour, "Start");
                }
            }
        }

        // ---- activation and destruction ----

        /// <summary>go became active in the hierarchy: Awake/OnEnable on it and its active children.</summary>
        internal static void Activate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                var behaviour = c as MonoBehaviour;
                if (behaviour != null && go.activeInHierarchy) behaviour.Wake();
            }
            foreach (var child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Activate(child.gameObject);
            }
        }

        /// <summary>go became inactive in the hierarchy: OnDisable, and its coroutines stop.</summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                var behaviour = c as MonoBehaviour;
                if (behaviour == null) continue;
                behaviour.Sleep();
                StopCoroutines(behaviour, r => true);
            }
            foreach (var child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.Clock + delay));
        }

        private static void RunDestroys()
        {
            var due = pendingDestroys.Where(p => p.Value <= Time.Clock + 1e-6).ToArray();
            foreach (var pair in due)
            {
                pendingDestroys.Remove(pair);
                if (!pair.Key.isDestroyed) DestroyNow(pair.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            var go = obj as GameObject;
            if (go != null)
            {
                var subtree = new List<GameObject>();
                Collect(go, subtree);
                foreach (var each in subtree)
                {
                    foreach (var c in each.components.ToArray()) (c as MonoBehaviour)?.Sleep();
                }
                foreach (var each in subtree)
                {
                    foreach (var c in each.components.ToArray())
                    {
                        var behaviour = c as MonoBehaviour;
                        if (behaviour != null) Forget(behaviour);
                        c.isDestroyed = true;
                    }
                }
                foreach (var each in subtree)
                {
                    each.isDestroyed = true;
                    gameObjects.Remove(each);
                }
                var parent = go.transform.parentValue;
                if (parent != null) parent.children.Remove(go.transform);
                return;
            }
            var component = obj as Component;
            if (component is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (component != null)
            {
                var behaviour = component as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour.Sleep();
                    Forget(behaviour);
                }
                component.gameObject.components.Remove(component);
            }
            obj.isDestroyed = true;
        }

        private static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (var child in go.transform.children) Collect(child.gameObject, into);
        }

        private static void Forget(MonoBehaviour behaviour)
        {
            if (behaviour.awoken) CallMessage(behaviour, "OnDestroy");
            StopCoroutines(behaviour, r => true);
            timers.RemoveAll(t => t.Owner == behaviour);
            behaviours.Remove(behaviour);
        }

        // ---- messages ----

        /// <summary>
        /// The method of this name with no parameter or, when withArgument, with one parameter that
        /// takes value (a method without parameter is taken if there is no such one).
        /// </summary>
        internal static MethodInfo FindMessage(Type type, string name, object value, bool withArgument)
        {
            var key = (type, name);
            if (!methodCache.TryGetValue(key, out var methods))
            {
                var found = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
                }
                methods = found.ToArray();
                methodCache[key] = methods;
            }
            foreach (var method in methods)
            {
                var parameters = method.GetParameters();
                if (parameters.Length == 0 && value == null) return method;
                if (withArgument && parameters.Length == 1 && (value == null ? !parameters[0].ParameterType.IsValueType : parameters[0].ParameterType.IsInstanceOfType(value))) return method;
            }
            foreach (var method in methods)
            {
                if (method.GetParameters().Length == 0) return method;
            }
            return null;
        }

        /// <summary>Calls the message if the script has it; a method returning IEnumerator runs as a coroutine.</summary>
        internal static bool CallMessage(MonoBehaviour behaviour, string name, object value = null, bool withArgument = false)
        {
            var method = FindMessage(behaviour.GetType(), name, value, withArgument);
            if (method == null) return false;
            try
            {
                var result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                var routine = result as IEnumerator;
                if (routine != null) StartCoroutine(behaviour, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        internal static void Move(NavMeshAgent agent)
        {
            if (!movingAgents.Contains(agent)) movingAgents.Add(agent);
        }

        internal static void ScheduleInvoke(MonoBehaviour owner, string methodName, float delay)
        {
            timers.Add(new Timer { Owner = owner, MethodName = methodName, Time = Time.Clock + delay });
        }

        private static void RunTimers()
        {
            foreach (var timer in timers.Where(t => t.Time <= Time.Clock + 1e-6).ToArray())
            {
                timers.Remove(timer);
                if (!timer.Owner.isDestroyed && timer.Owner.gameObject.activeInHierarchy) CallMessage(timer.Owner, timer.MethodName);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var coroutine in coroutines.Where(c => c.owner == owner && which(c)).ToArray()) Finish(coroutine);
        }

        private static void Finish(Coroutine coroutine)
        {
            coroutine.done = true;
            coroutines.Remove(coroutine);
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (var coroutine in coroutines.ToArray())
            {
                if (!coroutine.done && (coroutine.waitsForEndOfFrame == endOfFrame) && IsReady(coroutine)) Step(coroutine);
            }
        }

        private static bool IsReady(Coroutine c)
        {
            if (Time.frameCount < c.resumeFrame) return false;
            if (c.resumeTime > Time.Clock + 1e-6) return false;
            return c.until == null || c.until();
        }

        /// <summary>Runs the coroutine up to its next yield and records what it waits for.</summary>
        private static void Step(Coroutine c)
        {
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(c);
                    return;
                }
                if (c.done) return;
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0)
                    {
                        Finish(c);
                        return;
                    }
                    continue;
                }
                var yielded = top.Current;
                c.until = null;
                c.resumeTime = 0;
                c.waitsForEndOfFrame = false;
                c.resumeFrame = Time.frameCount + 1;
                if (yielded is WaitForEndOfFrame)
                {
                    c.waitsForEndOfFrame = true;
                    c.resumeFrame = phase == Phase.Update ? Time.frameCount : Time.frameCount + 1;
                }
                else if (yielded is WaitForSeconds wait)
                {
                    c.resumeTime = Time.Clock + wait.seconds;
                }
                else if (yielded is Coroutine other)
                {
                    c.until = () => other.done;
                }
                else if (yielded is AsyncOperation operation)
                {
                    c.until = () => operation.isDone;
                }
                else if (yielded is WWW www)
                {
                    c.until = () => www.isDone;
                }
                else if (yielded is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                return;
            }
        }
    }

    public class YieldInstruction
    {
    }

    /// <summary>A running coroutine; yielding it waits until it ends.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int resumeFrame;
        internal double resumeTime;
        internal bool waitsForEndOfFrame;
        internal Func<bool> until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }
    }

    /// <summary>Waits this many seconds of game time (scaled by Time.timeScale).</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>There is no physics step: resumes in the next frame.</summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    /// <summary>The frame clock: advanced only by PlayerLoop.Frame.</summary>
    public static class Time
    {
        private static double clock;
        private static double unscaledClock;
        private static double levelLoadClock;

        internal static double Clock { get { return clock; } }

        public static float time { get { return (float)clock; } }

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float unscaledTime { get { return (float)unscaledClock; } }

        /// <summary>Frame time too, not the wall clock: runs stay repeatable.</summary>
        public static float realtimeSinceStartup { get { return (float)unscaledClock; } }

        public static float timeSinceLevelLoad { get { return (float)(clock - levelLoadClock); } }

        public static int frameCount { get; private set; }

        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            deltaTime = step * timeScale;
            unscaledClock += step;
            clock += deltaTime;
        }

        internal static void LevelLoaded() { levelLoadClock = clock; }

        internal static void ResetClock()
        {
            clock = unscaledClock = levelLoadClock = 0;
            deltaTime = unscaledDeltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
