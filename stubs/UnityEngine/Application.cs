// Stand-in for Unity's Debug, Application, Screen, Resources, JsonUtility, PlayerPrefs and the
// Inspector attributes. Debug prints to the console; Resources returns what the host registered;
// JsonUtility hands on to Newtonsoft.Json, keeping public and [SerializeField] fields only, as Unity does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        static void Write(object message, LogType type)
        {
            string text = message?.ToString() ?? "Null";
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Raise(text, type);
        }
        public static void Log(object message) => Write(message, LogType.Log);
        /// <summary>
        /// The context object is ignored in this stub, unlike Unity, which links the logged message
        /// to that object in the Editor.
        /// </summary>
        public static void Log(object message, Object context) => Write(message, LogType.Log);
        public static void LogWarning(object message) => Write(message, LogType.Warning);
        public static void LogWarning(object message, Object context) => Write(message, LogType.Warning);
        public static void LogError(object message) => Write(message, LogType.Error);
        public static void LogError(object message, Object context) => Write(message, LogType.Error);
        public static void LogException(Exception exception) => Write(exception, LogType.Exception);
        /// <summary>
        /// Both of these draw nothing here, unlike Unity, where they draw the line or ray in the
        /// Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0) { }
    }

    public enum RuntimePlatform { WindowsPlayer = 2, Android = 11, IPhonePlayer = 8, LinuxPlayer = 13 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event Action quitting;
        /// <summary>
        /// The stack trace passed to listeners is always empty in this stub, unlike Unity, which
        /// passes the stack trace of the logging call.
        /// </summary>
        internal static void Raise(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);

        static string dataPath;
        /// <summary>A folder on this machine: $GAME_DATA_PATH, else the user's local data folder; the host may set it.</summary>
        public static string persistentDataPath
        {
            get => dataPath ??= Environment.GetEnvironmentVariable("GAME_DATA_PATH")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Game");
            set => dataPath = value;
        }
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform => false;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Always true here, unlike Unity, which gives false while in Edit mode.
        /// </summary>
        public static bool isPlaying => true;
        /// <summary>
        /// A fixed string here, unlike Unity, which gives the version set in the project's Player
        /// Settings.
        /// </summary>
        public static string version => "1.0";
        /// <summary>
        /// This only raises quitting and the process keeps running, unlike Unity, which closes the
        /// player.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public struct Resolution { public int width, height, refreshRate; }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        public static int sleepTimeout { get; set; }
    }

    public static class Resources
    {
        // As in Unity, one path may hold assets of several types (a prefab and a sound of one name).
        static readonly Dictionary<string, List<Object>> registered = new Dictionary<string, List<Object>>();
        /// <summary>Host side: what Resources.Load returns for <paramref name="path"/> and the asset's type.</summary>
        public static void Register(string path, Object asset)
        {
            if (!registered.TryGetValue(path, out var assets)) registered[path] = assets = new List<Object>();
            assets.RemoveAll(a => a.GetType() == asset.GetType());
            assets.Add(asset);
        }
        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type) =>
            registered.TryGetValue(path, out var assets) ? assets.FirstOrDefault(type.IsInstanceOfType) : null;
    }

    public static class JsonUtility
    {
        class UnityFields : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type t)
            {
                var list = new List<MemberInfo>();
                for (var type = t; type != null && type != typeof(object); type = type.BaseType)
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsNotSerialized && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null)) list.Add(f);
                return list;
            }
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization ms)
            {
                var p = base.CreateProperty(member, ms);
                p.Readable = p.Writable = true;
                return p;
            }
        }
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFields(), ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        };
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) =>
            obj == null ? "" : JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, settings);
        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, settings);
        public static object FromJson(string json, Type type) => JsonConvert.DeserializeObject(json, type, settings);
        public static void FromJsonOverwrite(string json, object target) => JsonConvert.PopulateObject(json, target, settings);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int d = 0) => values.TryGetValue(key, out var v) ? (int)v : d;
        public static void SetInt(string key, int v) => values[key] = v;
        public static float GetFloat(string key, float d = 0) => values.TryGetValue(key, out var v) ? (float)v : d;
        public static void SetFloat(string key, float v) => values[key] = v;
        public static string GetString(string key, string d = "") => values.TryGetValue(key, out var v) ? (string)v : d;
        public static void SetString(string key, string v) => values[key] = v;
        public static bool HasKey(string key) => values.ContainsKey(key);
        /// <summary>
        /// Does nothing in this stub, and PlayerPrefs values live only in memory for the life of
        /// the process, unlike Unity, which writes them to disk.
        /// </summary>
        public static void Save() { }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height = 8) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute { public TextAreaAttribute(int minLines = 3, int maxLines = 3) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } public int order { get; set; } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type a, Type b) { m_Type0 = a; m_Type1 = b; }
    }
}
