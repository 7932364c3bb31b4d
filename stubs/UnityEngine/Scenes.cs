// Stand-in for the game engine (UnityEngine.SceneManagement): scenes built by code the host registers by name. Not the engine; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal SceneManagement.SceneData m_Scene;
        internal SceneManagement.LoadSceneMode m_Mode;
        internal bool m_Unload, m_Sync;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    internal class SceneData
    {
        static int s_Next;
        public readonly int handle = ++s_Next;
        public string name;
        public bool loaded;
        public readonly List<GameObject> roots = new List<GameObject>();
    }

    public struct Scene : IEquatable<Scene>
    {
        internal readonly SceneData m_Data;
        internal Scene(SceneData d) { m_Data = d; }
        public string name => m_Data?.name;
        public int handle => m_Data?.handle ?? 0;
        public bool isLoaded => m_Data != null && m_Data.loaded;
        public bool IsValid() => m_Data != null && (m_Data.loaded || SceneManager.s_Scenes.Contains(m_Data));
        public GameObject[] GetRootGameObjects() => m_Data?.roots.Where(g => !g.m_Destroyed).ToArray() ?? new GameObject[0];
        public bool Equals(Scene o) => m_Data == o.m_Data;
        public override bool Equals(object o) => o is Scene s && Equals(s);
        public override int GetHashCode() => handle;
        public static bool operator ==(Scene a, Scene b) => a.m_Data == b.m_Data;
        public static bool operator !=(Scene a, Scene b) => a.m_Data != b.m_Data;
        public override string ToString() => name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        internal static readonly List<SceneData> s_Scenes = new List<SceneData>();
        internal static readonly SceneData s_DontDestroy = new SceneData { name = "DontDestroyOnLoad", loaded = true };
        internal static SceneData s_Building;
        static SceneData s_Active;
        static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        /// <summary>The stand-in's scene list: the host registers the code that builds each scene by name.</summary>
        public static void Register(string sceneName, Action build) => s_Builders[sceneName] = build;

        public static int sceneCount => s_Scenes.Count;
        public static Scene GetSceneAt(int index) => new Scene(s_Scenes[index]);
        /// <summary>
        /// The engine always has an active scene, but this stub has none until ActiveData first
        /// creates one, so calling this before that gives an invalid scene.
        /// </summary>
        public static Scene GetActiveScene() => new Scene(s_Active);
        public static Scene GetSceneByName(string name) => new Scene(s_Scenes.FirstOrDefault(s => s.name == name && s.loaded) ?? s_Scenes.LastOrDefault(s => s.name == name));

        internal static SceneData ActiveData()
        {
            if (s_Active == null) { s_Active = new SceneData { name = "Untitled", loaded = true }; s_Scenes.Add(s_Active); }
            return s_Active;
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            var previous = s_Active;
            s_Active = scene.m_Data;
            if (previous != s_Active) activeSceneChanged?.Invoke(new Scene(previous), scene);
            return true;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var op = LoadSceneAsync(sceneName, mode);
            if (op != null) { op.progress = 0.9f; op.m_Sync = true; }
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (!s_Builders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            var op = new AsyncOperation { m_Scene = new SceneData { name = sceneName }, m_Mode = mode };
            s_Scenes.Add(op.m_Scene);
            s_Operations.Add(op);
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) => UnloadSceneAsync(GetSceneByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            // This stub unloads any valid scene it is given, even the only loaded one, whereas the
            // engine refuses to unload the last loaded scene and returns null.
            if (!scene.IsValid()) return null;
            var op = new AsyncOperation { m_Scene = scene.m_Data, m_Unload = true };
            s_Operations.Add(op);
            return op;
        }

        /// <summary>Each frame a pending load advances; a held load stops at 0.9 until its activation is allowed.</summary>
        internal static void UpdateOperations()
        {
            foreach (var op in s_Operations.ToList())
            {
                if (op.m_Unload) continue;
                // Progress here climbs by a fixed 0.3 per update, whatever the scene holds, so a
                // new load reaches its 0.9 cap on the third update; the engine's progress follows
                // the real loading work.
                op.progress = Math.Min(0.9f, op.progress + 0.3f);
            }
        }

        internal static void EndOfFrame()
        {
            foreach (var op in s_Operations.ToList())
            {
                if (op.m_Unload) { s_Operations.Remove(op); Unload(op.m_Scene); op.progress = 1; op.isDone = true; continue; }
                if (op.progress < 0.9f || !op.allowSceneActivation) continue;
                // Scenes activate in the order they were asked for, as the engine does.
                if (!op.m_Sync && s_Operations.FirstOrDefault(o => !o.m_Unload && !o.m_Sync) != op) continue;
                s_Operations.Remove(op);
                Activate(op);
            }
        }

        static void Unload(SceneData s)
        {
            if (!s_Scenes.Remove(s)) return;
            foreach (var go in s.roots.ToList()) Engine.DestroyNow(go);
            bool wasLoaded = s.loaded;
            s.loaded = false;
            if (wasLoaded) sceneUnloaded?.Invoke(new Scene(s));
            if (s_Active == s)
            {
                s_Active = null;
                var next = s_Scenes.FirstOrDefault(x => x.loaded);
                if (next != null) SetActiveScene(new Scene(next));
            }
        }

        static void Activate(AsyncOperation op)
        {
            var s = op.m_Scene;
            if (op.m_Mode == LoadSceneMode.Single)
                foreach (var other in s_Scenes.Where(x => x != s && x.loaded).ToList()) Unload(other);
            s_Building = s;
            try { s_Builders[s.name](); }
            finally { s_Building = null; }
            s.loaded = true;
            foreach (var go in s.roots.ToList())
                if (go.activeInHierarchy) Engine.Activate(go);
            op.progress = 1;
            op.isDone = true;
            if (op.m_Mode == LoadSceneMode.Single || s_Active == null || !s_Active.loaded) SetActiveScene(new Scene(s));
            sceneLoaded?.Invoke(new Scene(s), op.m_Mode);
        }
    }
}
