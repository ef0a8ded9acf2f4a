// Stand-in for Unity's player services: Application, scenes, time, screen, input, PlayerPrefs, logging,
// JSON, yield instructions, WWW over HTTP and the bridge that calls an Android plug-in's class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum RuntimePlatform { IPhonePlayer, Android }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public static class Application
    {
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-persistent-data")).FullName;

        /// <summary>The app's pay plug-in is its Android one.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static NetworkReachability internetReachability => Host.Reachability;

        public static void LoadLevel(int index) => Host.Load(index);
        public static void LoadLevel(string name) => Host.Load(name);
        public static void Quit() => Host.Quit();
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 whatever the display, where Unity reports the current screen height in
        /// pixels.
        /// </summary>
        public static int height => 1920;
    }

    public static class Input
    {
        internal static Touch[] touches = Array.Empty<Touch>();
        internal static Vector2 axis;
        internal static Vector3 mouse;
        internal static bool down;

        public static int touchCount => touches.Length;
        public static Vector3 mousePosition => mouse;

        public static Touch GetTouch(int index) => touches[index];
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        /// <summary>
        /// Any axis name other than the two mouse axes gives 0. Unity gives the value of the
        /// configured axis and throws for a name that is not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Mouse X" ? axis.x : axisName == "Mouse Y" ? axis.y : 0;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out string value) ? value : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The machine name, where Unity gives an identifier for the device.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.WriteLine(exception);
    }

    public class YieldInstruction
    {
        internal virtual bool keepWaiting => false;
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Jumps from 0 straight to 1 when done, where Unity's loading reports values in between.
        /// </summary>
        public float progress => isDone ? 1 : 0;
        internal override bool keepWaiting => !isDone;
    }

    namespace SceneManagement
    {
        public static class SceneManager
        {
            public static void LoadScene(string sceneName) => Host.Load(sceneName);
            public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Host.Load(sceneBuildIndex);
        }
    }

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }

    /// <summary>Posts the form's fields, URL-encoded; a coroutine that yields it goes on once the answer is in.</summary>
    public class WWW : YieldInstruction
    {
        readonly Task request;

        public WWW(string url, WWWForm form) { request = Post(url, form); }

        public string text { get; private set; } = "";
        public string error { get; private set; }
        public bool isDone => request.IsCompleted;

        /// <summary>The frame waits for the answer, as on a network that answers within one frame.</summary>
        internal override bool keepWaiting => !request.Wait(TimeSpan.FromSeconds(30));

        async Task Post(string url, WWWForm form)
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
                using var response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                    error = $"{(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }

    /// <summary>Calls the C# class of the same full name in the loaded assemblies, as Unity's bridge calls the Java class.</summary>
    public class AndroidJavaObject
    {
        readonly object instance;
        readonly Type type;

        internal AndroidJavaObject(object instance, Type type)
        {
            this.instance = instance;
            this.type = type;
        }

        public void Call(string methodName, params object[] args) => Invoke(methodName, args);

        protected object Invoke(string methodName, object[] args) =>
            type.GetMethod(methodName, args.Select(a => a.GetType()).ToArray()).Invoke(instance, args);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(null, FindClass(className)) { }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object result = Invoke(methodName, args);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result, result.GetType()) : (T)result;
        }

        static Type FindClass(string className)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
            assemblies.AddRange(assemblies.SelectMany(a => a.GetReferencedAssemblies()).Select(Assembly.Load).ToList());
            return assemblies.Select(a => a.GetType(className)).FirstOrDefault(t => t != null)
                ?? throw new Exception("AndroidJavaException: java.lang.ClassNotFoundException: " + className);
        }
    }
}
