// Stand-in for the game engine (UnityEngine): JSON serialization and Resources loading. Not the engine; only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using UnityEngine.Serialization;

namespace UnityEngine
{
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    /// <summary>
    /// Only reading is offered here: there is no ToJson, which the engine's class has, so
    /// OnBeforeSerialize is never called by this stub.
    /// </summary>
    public static class JsonUtility
    {
        /// <summary>
        /// By default, a string found in a UnityEngine.Object field is taken as a Resources path
        /// and loaded; the engine's JsonUtility has no such lookup by name.
        /// </summary>
        public static Func<Type, string, object> ResolveObjectReference = (t, n) => Resources.Load(n, t);

        static readonly JsonDocumentOptions Options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            // ScriptableObject types get a new instance, which is then filled, whereas the
            // engine's FromJson rejects every type derived from UnityEngine.Object,
            // ScriptableObject included.
            if (typeof(Object).IsAssignableFrom(type) && !typeof(ScriptableObject).IsAssignableFrom(type))
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            object obj = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : New(type);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (objectToOverwrite == null) throw new ArgumentNullException(nameof(objectToOverwrite));
            if (string.IsNullOrWhiteSpace(json)) return;
            JsonDocument doc;
            try { doc = JsonDocument.Parse(json, Options); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
            using (doc)
            {
                if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must represent an object type.");
                Fill(objectToOverwrite, doc.RootElement);
            }
        }

        static object New(Type t)
        {
            if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, nonPublic: true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        static bool IsEngineBase(Type t) =>
            t == null || t == typeof(object) || t == typeof(ValueType) || (t.Namespace ?? "").StartsWith("System", StringComparison.Ordinal)
            || (typeof(Object).IsAssignableFrom(t) && t.Namespace == "UnityEngine" && t.Assembly == typeof(Object).Assembly);

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; !IsEngineBase(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (Supported(f.FieldType)) yield return f;
                }
        }

        static Type ElementType(Type t) =>
            t.IsArray && t.GetArrayRank() == 1 ? t.GetElementType()
            : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        static bool Supported(Type t)
        {
            Type e = ElementType(t);
            if (e != null) return ElementType(e) == null && Supported(e);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t == typeof(AnimationCurve)) return true;
            if (t.IsPointer || t.IsInterface || t.IsAbstract || typeof(Delegate).IsAssignableFrom(t)) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System", StringComparison.Ordinal);
        }

        static void Fill(object obj, JsonElement json)
        {
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                if (!TryGet(json, f, out JsonElement value)) continue;
                f.SetValue(obj, Read(f.FieldType, value, f.GetValue(obj)));
            }
            if (obj is ISerializationCallbackReceiver r) r.OnAfterDeserialize();
        }

        static bool TryGet(JsonElement json, FieldInfo f, out JsonElement value)
        {
            if (json.TryGetProperty(f.Name, out value)) return true;
            foreach (FormerlySerializedAsAttribute a in f.GetCustomAttributes(typeof(FormerlySerializedAsAttribute), false))
                if (json.TryGetProperty(a.oldName, out value)) return true;
            return false;
        }

        static object Read(Type t, JsonElement e, object current)
        {
            Type elem = ElementType(t);
            if (elem != null)
            {
                if (e.ValueKind != JsonValueKind.Array) return current;
                var items = new List<object>();
                foreach (JsonElement item in e.EnumerateArray()) items.Add(Read(elem, item, null));
                if (t.IsArray)
                {
                    Array arr = Array.CreateInstance(elem, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in items) list.Add(item);
                return list;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (e.ValueKind != JsonValueKind.String || ResolveObjectReference == null) return current;
                object o = ResolveObjectReference(t, e.GetString());
                return t.IsInstanceOfType(o) ? o : null;
            }
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.ValueKind == JsonValueKind.Null ? current : e.GetRawText();
            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0)
                || (e.ValueKind == JsonValueKind.String && bool.TryParse(e.GetString(), out bool b) && b);
            if (t.IsEnum)
            {
                if (e.ValueKind == JsonValueKind.Number) return Enum.ToObject(t, e.TryGetInt64(out long l) ? l : (long)e.GetDouble());
                if (e.ValueKind == JsonValueKind.String && Enum.TryParse(t, e.GetString(), true, out object ev)) return ev;
                return current ?? Activator.CreateInstance(t);
            }
            if (t == typeof(char))
                return e.ValueKind == JsonValueKind.String ? (e.GetString().Length > 0 ? e.GetString()[0] : '\0') : (char)Number(e);
            if (t.IsPrimitive)
            {
                double d = Number(e);
                if (t == typeof(float)) return (float)d;
                if (t == typeof(double)) return d;
                if (e.ValueKind == JsonValueKind.Number && e.TryGetInt64(out long whole)) return Convert.ChangeType(whole, t, CultureInfo.InvariantCulture);
                return Convert.ChangeType(Math.Truncate(double.IsFinite(d) ? d : 0), t, CultureInfo.InvariantCulture);
            }
            if (t == typeof(AnimationCurve))
            {
                var curve = current as AnimationCurve ?? new AnimationCurve();
                if (e.ValueKind == JsonValueKind.Object && (e.TryGetProperty("keys", out JsonElement keys) || e.TryGetProperty("m_Curve", out keys)))
                    curve.keys = (Keyframe[])Read(typeof(Keyframe[]), keys, null);
                return curve;
            }
            if (e.ValueKind != JsonValueKind.Object) return current ?? (t.IsValueType ? Activator.CreateInstance(t) : null);
            object target = current ?? New(t);
            Fill(target, e);
            return target;
        }

        static double Number(JsonElement e)
        {
            if (e.ValueKind == JsonValueKind.Number) return e.GetDouble();
            if (e.ValueKind == JsonValueKind.True) return 1;
            if (e.ValueKind == JsonValueKind.String)
            {
                string s = e.GetString().Trim();
                if (s == "Infinity" || s == "inf") return double.PositiveInfinity;
                if (s == "-Infinity" || s == "-inf") return double.NegativeInfinity;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
            }
            return 0;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_Cache = new Dictionary<(string, Type), Object>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null || systemTypeInstance == null || !typeof(ScriptableObject).IsAssignableFrom(systemTypeInstance)) return null;
            if (s_Cache.TryGetValue((path, systemTypeInstance), out Object cached) && cached) return cached;
            string file = Path.Combine(Application.dataPath, "Resources", path + ".json");
            if (!File.Exists(file)) return null;
            ScriptableObject asset = ScriptableObject.CreateInstance(systemTypeInstance);
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            s_Cache[(path, systemTypeInstance)] = asset;
            try { JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset); }
            catch { s_Cache.Remove((path, systemTypeInstance)); throw; }
            return asset;
        }
    }
}
