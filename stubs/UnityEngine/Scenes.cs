// Stand-in for UnityEngine.SceneManagement and UnityEngine.Event. A scene is built by the builder
// the host registered under its name; loading one at the end of the frame destroys every object not
// kept by DontDestroyOnLoad, then runs the builder. An unknown name logs an error and changes nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
        public int buildIndex => SceneManager.IndexOf(name);
        public bool IsValid() => name != null;
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> builders = new List<(string, Action)>();
        static string active = "";
        static (string name, AsyncOperation op)? pending;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Host side: the builder that makes the objects of scene <paramref name="name"/>.</summary>
        public static void Register(string name, Action build)
        {
            builders.RemoveAll(b => b.name == name);
            builders.Add((name, build));
        }
        internal static int IndexOf(string name) => builders.FindIndex(b => b.name == name);
        internal static void Reset() { active = ""; pending = null; }

        public static Scene GetActiveScene() => new Scene(active);
        public static int sceneCountInBuildSettings => builders.Count;

        public static void LoadScene(string sceneName) => Queue(sceneName);
        public static void LoadScene(int index) { if (index >= 0 && index < builders.Count) Queue(builders[index].name); else Queue("#" + index); }
        public static AsyncOperation LoadSceneAsync(string sceneName) => Queue(sceneName);
        public static AsyncOperation LoadSceneAsync(int index) => index >= 0 && index < builders.Count ? Queue(builders[index].name) : Queue("#" + index);

        static AsyncOperation Queue(string name)
        {
            if (IndexOf(name) < 0)
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            var op = new AsyncOperation();
            pending = (name, op);
            return op;
        }

        /// <summary>Loads the queued scene now; the host calls it for the first scene, the frame loop after each frame.</summary>
        public static void LoadPending()
        {
            if (pending == null) return;
            var (name, op) = pending.Value;
            pending = null;
            foreach (var g in Engine.Live.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) Engine.DestroyNow(g);
            active = name;
            Engine.Build(builders[IndexOf(name)].build);
            op.isDone = true;
            sceneLoaded?.Invoke(new Scene(name), LoadSceneMode.Single);
        }
    }
}

namespace UnityEngine
{
    public enum EventType { KeyDown, KeyUp, Repaint, Layout }

    /// <summary>The GUI event that OnGUI reads: a key press this frame, else a repaint.</summary>
    public class Event
    {
        public static Event current { get; internal set; }
        public EventType type { get; internal set; } = EventType.Repaint;
        public KeyCode keyCode { get; internal set; }
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
    }
}
