// Stand-in for the game engine (UnityEngine.InputSystem): host-fed keyboard and mouse, and the project-wide actions asset. Not the engine; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.InputSystem
{
    /// <summary>The host's keyboard and mouse: keys are named by their control names ("w", "leftShift", "escape", "enter", "1" or "digit1", ...).</summary>
    public static class InputHost
    {
        // The engine names the digit keys' controls "1".."0" (digit1Key); "digit1" is accepted for them too.
        internal static string Key(string key) =>
            key.Length == 6 && key.StartsWith("digit", StringComparison.OrdinalIgnoreCase) ? key.Substring(5) : key;

        internal static readonly HashSet<string> s_Down = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal static readonly HashSet<string> s_ReleaseAfterFrame = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal static Vector2 s_Delta;

        public static void SetKey(string key, bool down)
        {
            key = Key(key);
            s_ReleaseAfterFrame.Remove(key);
            if (down) s_Down.Add(key); else s_Down.Remove(key);
        }

        /// <summary>Key down for the next frame only, up again the frame after.</summary>
        public static void Press(string key)
        {
            key = Key(key);
            s_Down.Add(key);
            s_ReleaseAfterFrame.Add(key);
        }

        /// <summary>Mouse movement seen as the delta of the next frame only.</summary>
        public static void MoveMouse(Vector2 delta) => s_Delta += delta;

        public static void ReleaseAll()
        {
            s_Down.Clear();
            s_ReleaseAfterFrame.Clear();
            s_Delta = Vector2.zero;
        }
    }

    public static class InputSystem
    {
        static InputActionAsset s_Actions;
        internal static HashSet<string> s_Now = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal static HashSet<string> s_Before = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal static Vector2 s_DeltaNow, s_DeltaBefore;

        /// <summary>
        /// The asset is read once, on first access, from a JSON file named
        /// InputSystem_Actions.inputactions under Application.dataPath, and is then cached; a
        /// missing file throws here, whereas the engine takes the project-wide asset chosen in the
        /// project settings.
        /// </summary>
        public static InputActionAsset actions => s_Actions ??=
            InputActionAsset.FromJson(File.ReadAllText(Path.Combine(Application.dataPath, "InputSystem_Actions.inputactions")));

        /// <summary>Latches the host's devices into this frame's state (called by the core at each frame's start).</summary>
        internal static void FrameBegin()
        {
            s_Before = s_Now;
            s_Now = new HashSet<string>(InputHost.s_Down, StringComparer.OrdinalIgnoreCase);
            s_DeltaBefore = s_DeltaNow;
            s_DeltaNow = InputHost.s_Delta;
            InputHost.s_Delta = Vector2.zero;
            foreach (string k in InputHost.s_ReleaseAfterFrame) InputHost.s_Down.Remove(k);
            InputHost.s_ReleaseAfterFrame.Clear();
        }

        internal static bool IsDown(string key, bool now) => (now ? s_Now : s_Before).Contains(key);
    }

    public class KeyControl
    {
        readonly string m_Key;
        internal KeyControl(string key) { m_Key = key; }
        public bool isPressed => InputSystem.IsDown(m_Key, true);
        public bool wasPressedThisFrame => InputSystem.IsDown(m_Key, true) && !InputSystem.IsDown(m_Key, false);
        public bool wasReleasedThisFrame => !InputSystem.IsDown(m_Key, true) && InputSystem.IsDown(m_Key, false);
    }

    public class Keyboard
    {
        /// <summary>
        /// This property always holds a keyboard and is never null, whereas the engine's
        /// Keyboard.current is null while no keyboard is connected; only the seven keys below
        /// exist, far fewer than the engine's keyboard has.
        /// </summary>
        public static Keyboard current { get; } = new Keyboard();
        public KeyControl iKey { get; } = new KeyControl("i");
        public KeyControl insertKey { get; } = new KeyControl("insert");
        public KeyControl homeKey { get; } = new KeyControl("home");
        public KeyControl deleteKey { get; } = new KeyControl("delete");
        public KeyControl endKey { get; } = new KeyControl("end");
        public KeyControl enterKey { get; } = new KeyControl("enter");
        public KeyControl spaceKey { get; } = new KeyControl("space");
    }

    public class InputActionAsset : ScriptableObject
    {
        readonly List<InputAction> m_Actions = new List<InputAction>();

        /// <summary>Reads the engine's JSON form of an actions asset (maps with actions and bindings).</summary>
        internal static InputActionAsset FromJson(string json)
        {
            var asset = new InputActionAsset();
            using var doc = JsonDocument.Parse(json);
            JsonElement root = doc.RootElement;
            asset.name = Str(root, "name");
            foreach (JsonElement map in root.GetProperty("maps").EnumerateArray())
            {
                var actions = map.GetProperty("actions").EnumerateArray()
                    .Select(a => new InputAction(Str(map, "name"), Str(a, "name"), Str(a, "id"), Str(a, "type"))).ToList();
                InputAction.Binding composite = null;
                foreach (JsonElement b in map.GetProperty("bindings").EnumerateArray())
                {
                    string actionRef = Str(b, "action");
                    InputAction action = actions.FirstOrDefault(a =>
                        string.Equals(a.name, actionRef, StringComparison.OrdinalIgnoreCase) || a.id == actionRef);
                    string path = Str(b, "path");
                    if (Bool(b, "isPartOfComposite"))
                    {
                        if (composite != null) composite.parts[Str(b, "name").ToLowerInvariant()] = Control(path);
                        continue;
                    }
                    // Only a binding's path and its composite flag are read; any interactions and
                    // processors given in the JSON are ignored, unlike the engine, which applies
                    // them to the value an action reports.
                    var binding = new InputAction.Binding { control = Control(path), composite = Bool(b, "isComposite") };
                    composite = binding.composite ? binding : null;
                    action?.m_Bindings.Add(binding);
                }
                asset.m_Actions.AddRange(actions);
            }
            return asset;
        }

        static string Str(JsonElement e, string key) => e.TryGetProperty(key, out JsonElement v) ? v.GetString() ?? "" : "";
        static bool Bool(JsonElement e, string key) => e.TryGetProperty(key, out JsonElement v) && v.ValueKind == JsonValueKind.True;
        // "<Keyboard>/leftShift" -> "leftShift", "<Mouse>/delta" -> "<mouse>/delta" (the pointer's movement).
        static string Control(string path) =>
            path.StartsWith("<Mouse>/delta", StringComparison.OrdinalIgnoreCase) ? InputAction.MouseDelta : InputHost.Key(path.Substring(path.LastIndexOf('/') + 1));

        /// <summary>"Map/Action", an action name, or an action id; null when not found.</summary>
        public InputAction FindAction(string actionNameOrId)
        {
            int slash = actionNameOrId.IndexOf('/');
            string map = slash < 0 ? null : actionNameOrId.Substring(0, slash);
            string action = actionNameOrId.Substring(slash + 1);
            return m_Actions.FirstOrDefault(a =>
                (map == null || string.Equals(a.m_Map, map, StringComparison.OrdinalIgnoreCase)) &&
                (string.Equals(a.name, action, StringComparison.OrdinalIgnoreCase) || a.id == action));
        }
    }

    public class InputAction
    {
        internal const string MouseDelta = "<mouse>/delta";
        internal class Binding
        {
            public string control;
            public bool composite;
            public readonly Dictionary<string, string> parts = new Dictionary<string, string>();
        }

        internal readonly string m_Map;
        readonly string m_Type;
        internal readonly List<Binding> m_Bindings = new List<Binding>();

        internal InputAction(string map, string name, string id, string type)
        {
            m_Map = map; this.name = name; this.id = id; m_Type = type;
        }

        public string name { get; }
        public string id { get; }
        public bool enabled { get; private set; } = true;   // project-wide actions start enabled
        public void Enable() => enabled = true;

        /// <summary>
        /// This always computes a Vector2 and casts it, so any T other than Vector2 throws
        /// InvalidCastException, whereas the engine also returns, for example, a float for a button
        /// action.
        /// </summary>
        public T ReadValue<T>() where T : struct => (T)(object)Vector(true);
        public bool IsPressed() => Actuation(true) >= 0.5f;
        public bool WasPressedThisFrame() => IsPressed() && Actuation(false) < 0.5f;
        public bool WasReleasedThisFrame() => !IsPressed() && Actuation(false) >= 0.5f;

        float Actuation(bool now) =>
            m_Type == "Value" ? Vector(now).magnitude : m_Bindings.Any(b => !b.composite && Down(b.control, now)) ? 1f : 0f;

        // The bound control with the largest actuation wins, as in the engine's conflict resolution.
        Vector2 Vector(bool now)
        {
            Vector2 best = Vector2.zero;
            if (!enabled) return best;
            foreach (Binding b in m_Bindings)
            {
                Vector2 v = b.composite ? Composite2D(b, now)
                    : b.control == MouseDelta ? (now ? InputSystem.s_DeltaNow : InputSystem.s_DeltaBefore)
                    : new Vector2(Down(b.control, now) ? 1f : 0f, 0f);
                if (v.sqrMagnitude > best.sqrMagnitude) best = v;
            }
            return best;
        }

        // 2D vector composite in its default mode: digital, normalized.
        Vector2 Composite2D(Binding b, bool now)
        {
            float Part(string p) => b.parts.TryGetValue(p, out string c) && Down(c, now) ? 1f : 0f;
            return new Vector2(Part("right") - Part("left"), Part("up") - Part("down")).normalized;
        }

        bool Down(string control, bool now) => enabled && control != MouseDelta && InputSystem.IsDown(control, now);
    }
}

namespace UnityEngine.InputSystem.Haptics
{
    // Benchmarking.cs imports this namespace without using any of its types.
    internal static class HapticsNamespace { }
}
