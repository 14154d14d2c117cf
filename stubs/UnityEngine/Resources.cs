// Part of the stand-in of the Unity engine (UnityEngine): Resources.Load over the folder Resources/ (formats in
// /work/FORMATS.md and Resources/README.md): prefab descriptions (.prefab.json) become template GameObjects,
// .txt/.bytes/.json become TextAssets, and the lines of art.txt blank Texture2Ds and silent AudioClips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public sealed class Resources
    {
        static string s_root;
        static Dictionary<string, string> s_prefabs, s_texts, s_art;
        static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        /// <summary>The Resources folder. Default: the first "Resources" folder holding art.txt, walking up from the
        /// application's folder, then from the current directory.</summary>
        public static string Root
        {
            get { return s_root ?? (s_root = FindRoot()); }
            set { s_root = value; ClearCache(); }
        }

        static string FindRoot()
        {
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Resources", "art.txt"))) return Path.Combine(d.FullName, "Resources");
            return Path.Combine(Directory.GetCurrentDirectory(), "Resources");
        }

        internal static void ClearCache()
        {
            s_prefabs = s_texts = s_art = null;
            s_loaded.Clear();
        }

        static string Key(string path) { return path.Replace('\\', '/').Trim('/').ToLowerInvariant(); }

        static void Index()
        {
            if (s_prefabs != null) return;
            s_prefabs = new Dictionary<string, string>();
            s_texts = new Dictionary<string, string>();
            s_art = new Dictionary<string, string>();
            if (!Directory.Exists(Root)) return;
            List<string> files = new List<string>(Directory.GetFiles(Root, "*", SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            foreach (string file in files)
            {
                string rel = Key(Path.GetRelativePath(Root, file));
                if (rel.EndsWith(".prefab.json")) s_prefabs.TryAdd(rel.Substring(0, rel.Length - ".prefab.json".Length), file);
                else if (rel.EndsWith(".txt") || rel.EndsWith(".bytes") || rel.EndsWith(".json")) s_texts.TryAdd(rel.Substring(0, rel.LastIndexOf('.')), file);
            }
            string manifest = Path.Combine(Root, "art.txt");
            if (File.Exists(manifest))
                foreach (string raw in File.ReadAllLines(manifest))
                {
                    string line = raw.Split('#')[0].Trim();
                    if (line.Length == 0) continue;
                    string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    s_art[Key(parts[0])] = line.Substring(parts[0].Length).Trim();
                }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        /// <summary>The asset at the path (without extension, any case) of the given type, or null. The same object
        /// each time; a prefab is an inactive template to Instantiate.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Index();
            string key = Key(path);
            foreach (string kind in new[] { "prefab", "text", "art" })
            {
                Object asset = LoadAs(kind, key);
                if (asset != null && systemTypeInstance.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        static Object LoadAs(string kind, string key)
        {
            if (s_loaded.TryGetValue(kind + ":" + key, out Object cached)) return cached;
            Object asset = null;
            string name = key.Substring(key.LastIndexOf('/') + 1);
            if (kind == "prefab" && s_prefabs.TryGetValue(key, out string prefab)) asset = Prefab.Build(prefab);
            else if (kind == "text" && s_texts.TryGetValue(key, out string text)) asset = new TextAsset(Path.GetFileNameWithoutExtension(text), File.ReadAllBytes(text));
            else if (kind == "art" && s_art.TryGetValue(key, out string spec))
            {
                string[] p = spec.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length > 0 && p[0] == "audio") asset = new AudioClip { name = name, m_length = p.Length > 1 ? float.Parse(p[1], CultureInfo.InvariantCulture) : 0 };
                else if (p.Length >= 2) asset = new Texture2D(int.Parse(p[0]), int.Parse(p[1])) { name = name };
            }
            if (asset == null) return null;
            asset.m_isAsset = true;
            s_loaded[kind + ":" + key] = asset;
            return asset;
        }

        /// <summary>
        /// Nothing is unloaded here. The returned operation is a fresh one, and the s_loaded cache
        /// keeps every loaded asset until ClearCache runs, whereas Unity frees assets that are no
        /// longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        /// <summary>A class by name: the global namespace first, then UnityEngine, in every loaded assembly (and Game,
        /// Plugins when not loaded yet).</summary>
        internal static Type FindType(string name)
        {
            if (s_types.TryGetValue(name, out Type found)) return found;
            for (int attempt = 0; found == null && attempt < 2; attempt++)
            {
                if (attempt == 1)
                    foreach (string assembly in new[] { "Game", "Plugins" })
                        try { Assembly.Load(assembly); } catch (Exception) { }
                foreach (string candidate in new[] { name, "UnityEngine." + name })
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                        if ((found = a.GetType(candidate)) != null) break;
                    if (found != null) break;
                }
            }
            if (found != null) s_types[name] = found;
            return found;
        }
    }

    /// <summary>Reads a prefab description into a template GameObject tree.</summary>
    static class Prefab
    {
        internal static GameObject Build(string file)
        {
            JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), options))
            {
                List<KeyValuePair<Component, JsonElement>> fields = new List<KeyValuePair<Component, JsonElement>>();
                GameObject root = BuildObject(doc.RootElement, null, fields, file);
                foreach (KeyValuePair<Component, JsonElement> pair in fields)
                    foreach (JsonProperty member in pair.Value.EnumerateObject())
                        SetMember(pair.Key, member.Name, member.Value, root, file);
                return root;
            }
        }

        static GameObject BuildObject(JsonElement e, Transform parent, List<KeyValuePair<Component, JsonElement>> fields, string file)
        {
            GameObject go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : "GameObject", true);
            if (e.TryGetProperty("tag", out JsonElement tag) && tag.ValueKind == JsonValueKind.String) go.tag = tag.GetString();
            if (e.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False) go.m_activeSelf = false;
            if (parent != null) { go.transform.m_parent = parent; parent.m_children.Add(go.transform); }
            if (e.TryGetProperty("components", out JsonElement components))
                foreach (JsonElement c in components.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = Resources.FindType(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type)) { Debug.LogError(file + ": no component type " + typeName); continue; }
                    Component component = type.Assembly == typeof(Object).Assembly ? go.GetComponent(type) : null;
                    component = component ?? Engine.AddComponent(go, type, false);
                    if (component != null && c.TryGetProperty("fields", out JsonElement f)) fields.Add(new KeyValuePair<Component, JsonElement>(component, f));
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement child in children.EnumerateArray()) BuildObject(child, go.transform, fields, file);
            return go;
        }

        /// <summary>Sets a field (any access, base classes too) or else a settable property.</summary>
        static void SetMember(object target, string name, JsonElement value, GameObject root, string file)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, flags);
                PropertyInfo p = f == null ? t.GetProperty(name, flags) : null;
                if (f == null && (p == null || !p.CanWrite)) continue;
                if (f != null) f.SetValue(target, Convert(value, f.FieldType, root, file));
                else p.SetValue(target, Convert(value, p.PropertyType, root, file));
                if (target is Component c) (c.m_presetFields = c.m_presetFields ?? new HashSet<string>()).Add(name);
                return;
            }
            Debug.LogError(file + ": " + target.GetType().Name + " has no field " + name);
        }

        static object Convert(JsonElement v, Type type, GameObject root, string file)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            switch (v.ValueKind)
            {
                case JsonValueKind.Null:
                    return type.IsValueType && plain == type ? Activator.CreateInstance(type) : null;
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return v.GetBoolean();
                case JsonValueKind.Number:
                    if (plain.IsEnum) return Enum.ToObject(plain, v.GetInt64());
                    return plain == typeof(object) ? v.GetDouble() : System.Convert.ChangeType(v.GetDouble(), plain, CultureInfo.InvariantCulture);
                case JsonValueKind.String:
                    if (plain.IsEnum) return Enum.Parse(plain, v.GetString(), true);
                    if (plain == typeof(char)) return v.GetString()[0];
                    return plain == typeof(string) || plain == typeof(object) ? v.GetString() : System.Convert.ChangeType(v.GetString(), plain, CultureInfo.InvariantCulture);
                case JsonValueKind.Array:
                    return ConvertArray(v, plain, root, file);
                default:
                    if (v.TryGetProperty("ref", out JsonElement path))
                    {
                        Transform t = path.GetString() == "" ? root.transform : root.transform.FindChild(path.GetString());
                        string typeName = v.TryGetProperty("type", out JsonElement tn) ? tn.GetString() : "GameObject";
                        if (t == null) { Debug.LogError(file + ": no object " + path.GetString()); return null; }
                        return typeName == "GameObject" ? (object)t.gameObject : t.gameObject.GetComponent(Resources.FindType(typeName));
                    }
                    if (v.TryGetProperty("asset", out JsonElement asset)) return Resources.Load(asset.GetString(), plain);
                    object instance = Activator.CreateInstance(plain, true);
                    foreach (JsonProperty member in v.EnumerateObject()) SetMember(instance, member.Name, member.Value, root, file);
                    return instance;
            }
        }

        static object ConvertArray(JsonElement v, Type type, GameObject root, string file)
        {
            int count = v.GetArrayLength();
            float[] f = new float[4];
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Vector4) || type == typeof(Color) || type == typeof(Quaternion) || type == typeof(Rect))
                for (int i = 0; i < count && i < 4; i++) f[i] = v[i].GetSingle();
            if (type == typeof(Vector2)) return new Vector2(f[0], f[1]);
            if (type == typeof(Vector3)) return new Vector3(f[0], f[1], f[2]);
            if (type == typeof(Vector4)) return new Vector4(f[0], f[1], f[2], f[3]);
            if (type == typeof(Color)) return new Color(f[0], f[1], f[2], count > 3 ? f[3] : 1);
            if (type == typeof(Quaternion)) return new Quaternion(f[0], f[1], f[2], f[3]);
            if (type == typeof(Rect)) return new Rect(f[0], f[1], f[2], f[3]);
            Type element = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
            Array array = Array.CreateInstance(element, count);
            for (int i = 0; i < count; i++) array.SetValue(Convert(v[i], element, root, file), i);
            if (type.IsArray || type == typeof(object)) return array;
            IList list = (IList)Activator.CreateInstance(type);
            foreach (object item in array) list.Add(item);
            return list;
        }
    }
}
