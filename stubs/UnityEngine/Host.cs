// Stand-in for the Unity player loop: the host (the example, or a test) gives the build list of scenes
// and each frame's input, and runs frames; the scripts get Awake, OnEnable, Start, Update, coroutines,
// invokes and LateUpdate as in Unity, and scene loads take effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The build list: each scene's name and the builder that makes its objects.</summary>
        public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();

        public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static bool QuitRequested { get; internal set; }

        public static string Scene { get; private set; }

        public static IReadOnlyList<GameObject> Objects => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static AsyncOperation pending;
        static int pendingScene;
        static Vector2 pointer;
        static int frameCount;

        /// <summary>Empties the world and starts the scene of that name or build index; false if there is none.</summary>
        public static bool Open(object scene)
        {
            objects.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            QuitRequested = false;
            Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Time.time = 0;
            pointer = Vector2.zero;
            pending = Load(scene);
            if (pending == null)
                return false;
            Build();
            return true;
        }

        /// <summary>Gives the next frame one moved finger at each point, and the pointer's movement to the first.</summary>
        public static void Touch(params Vector2[] fingers)
        {
            Input.touches = fingers.Select(f => new Touch { phase = TouchPhase.Moved, position = f }).ToArray();
            Input.axis = fingers[0] - pointer;
            Input.mouse = pointer = fingers[0];
        }

        /// <summary>Gives the next frame a press of the mouse button.</summary>
        public static void Click() => Input.down = true;

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            frameCount++;
            Awaken();
            foreach (var behaviour in Running())
                Call(behaviour, "Update");
            foreach (var routine in routines.ToList())
                Step(routine);
            foreach (var behaviour in Running())
                behaviour.Tick(deltaTime);
            foreach (var behaviour in Running())
                Call(behaviour, "LateUpdate");
            Input.touches = Array.Empty<Touch>();
            Input.axis = Vector2.zero;
            Input.down = false;
            if (pending != null)
                Build();
        }

        internal static AsyncOperation Load(object scene)
        {
            int index = scene is int i ? i : Scenes.FindIndex(s => s.name == scene as string);
            if (index < 0 || index >= Scenes.Count)
            {
                Debug.LogError($"Scene '{scene}' couldn't be loaded because it is not in the build list.");
                return null;
            }
            pendingScene = index;
            return pending = new AsyncOperation();
        }

        internal static void Quit() => QuitRequested = true;

        static void Build()
        {
            foreach (var behaviour in Live().Where(b => b.awoken).ToList())
            {
                if (behaviour.enabled)
                    Call(behaviour, "OnDisable");
                Call(behaviour, "OnDestroy");
            }
            objects.Clear();
            routines.Clear();
            var operation = pending;
            pending = null;
            Scene = Scenes[pendingScene].name;
            Scenes[pendingScene].build();
            operation.isDone = true;
            Awaken();
        }

        /// <summary>Awake and OnEnable for the new scripts of active objects, then Start for the enabled ones.</summary>
        static void Awaken()
        {
            foreach (var behaviour in Live().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
                if (behaviour.enabled)
                    Call(behaviour, "OnEnable");
            }
            foreach (var behaviour in Live().Where(b => b.enabled && !b.started).ToList())
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
        }

        static IEnumerable<Behaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Behaviour>();

        static List<Behaviour> Running() => Live().Where(b => b.enabled && b.started).ToList();

        /// <summary>Runs the coroutine up to its next yield once what it waits for is over.</summary>
        internal static void Step(Coroutine routine)
        {
            if (!routines.Contains(routine) || routine.frame == frameCount || Time.time < routine.wake
                || (routine.waitFor != null && routine.waitFor.keepWaiting))
                return;
            routine.frame = frameCount;
            bool more;
            try
            {
                more = routine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            routine.waitFor = null;
            routine.wake = 0;
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            if (routine.routine.Current is WaitForSeconds wait)
                routine.wake = Time.time + wait.seconds;
            else
                routine.waitFor = routine.routine.Current as YieldInstruction;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
            {
                for (var t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                methods[(type, name)] = method;
            }
            return method;
        }

        /// <summary>Calls a script's method by name; an exception is logged and the frame goes on, as in Unity.</summary>
        internal static void Call(Behaviour target, string name, object value = null)
        {
            var method = Method(target.GetType(), name);
            if (method == null)
                return;
            var parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null
                : new[] { value == null || parameters[0].ParameterType.IsInstanceOfType(value) ? value
                    : Convert.ChangeType(value, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
