// Stand-in for Unity's engine (UnityEngine.Resources): plain, not Unity. Reads the folder Resources/ beside the program:
// <path>.json is a prefab (a GameObject tree outside the scene), <path>.png a blank 1x1 Sprite/Texture2D,
// <path>.wav a blank AudioClip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Unity loads assets built into the player; here each request searches loose files under a
    /// Resources folder beside the program and then under the current directory, and caches what it
    /// builds per file, so repeated loads give back the same object. A .json prefab is built in two
    /// passes: the whole GameObject tree with its components first, then every listed field. This
    /// lets a field refer to any object in the prefab, or to the root itself, and lets a reference
    /// back to the same file find the cached root.
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            string json = FindFile(path + ".json");
            if (json != null && (type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type)))
            {
                GameObject prefab = LoadPrefab(json);
                return type.IsInstanceOfType(prefab) ? prefab : prefab.GetComponent(type);
            }
            string png = FindFile(path + ".png");
            if (png != null)
            {
                if (type == typeof(Sprite)) return LoadSprite(png);
                if (type.IsAssignableFrom(typeof(Texture2D))) return LoadTexture(png);
            }
            string wav = FindFile(path + ".wav");
            if (wav != null && type.IsAssignableFrom(typeof(AudioClip))) return LoadClip(wav);
            return null;
        }

        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static T[] LoadAll<T>(string path) where T : Object => Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o);

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            Object single = Load(path, systemTypeInstance);
            if (single != null) return new[] { single };
            var list = new List<Object>();
            string dir = Find(path, true);
            if (dir == null) return list.ToArray();
            string root = Root(dir);
            var files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            foreach (string f in files)
            {
                string ext = Path.GetExtension(f);
                if (ext != ".json" && ext != ".png" && ext != ".wav") continue;
                string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
                Object o = Load(rel.Substring(0, rel.Length - ext.Length), systemTypeInstance);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }

        // Files

        static IEnumerable<string> Roots()
        {
            yield return Path.Combine(AppContext.BaseDirectory, "Resources");
            yield return Path.Combine(Directory.GetCurrentDirectory(), "Resources");
        }

        static string Root(string found)
        {
            foreach (string r in Roots()) if (found.StartsWith(r, StringComparison.Ordinal)) return r;
            return Path.GetDirectoryName(found);
        }

        static string FindFile(string rel) => Find(rel, false);

        // Exact path first, then the same path ignoring case.
        static string Find(string rel, bool directory)
        {
            foreach (string root in Roots())
            {
                if (!Directory.Exists(root)) continue;
                string exact = Path.Combine(root, rel);
                if (directory ? Directory.Exists(exact) : File.Exists(exact)) return exact;
                string cur = root;
                string[] parts = rel.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; cur != null && i < parts.Length; i++)
                {
                    bool last = i == parts.Length - 1;
                    string next = null;
                    foreach (string e in last && !directory ? Directory.GetFiles(cur) : Directory.GetDirectories(cur))
                        if (string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase)) { next = e; break; }
                    cur = next;
                }
                if (cur != null && (parts.Length > 0 || directory)) return cur;
            }
            return null;
        }

        static Texture2D LoadTexture(string file)
        {
            if (s_Cache.TryGetValue("tex:" + file, out Object o)) return (Texture2D)o;
            var tex = new Texture2D(1, 1) { name = Path.GetFileNameWithoutExtension(file) };
            s_Cache["tex:" + file] = tex;
            return tex;
        }

        static Sprite LoadSprite(string file)
        {
            if (s_Cache.TryGetValue("sprite:" + file, out Object o)) return (Sprite)o;
            Sprite s = Sprite.Create(LoadTexture(file), new Rect(0f, 0f, 1f, 1f), new Vector2(0.5f, 0.5f));
            s.name = Path.GetFileNameWithoutExtension(file);
            s_Cache["sprite:" + file] = s;
            return s;
        }

        // A PCM WAV's channels, rate and length from its 44-byte header; the samples are not read.
        static AudioClip LoadClip(string file)
        {
            if (s_Cache.TryGetValue("clip:" + file, out Object o)) return (AudioClip)o;
            byte[] h = File.ReadAllBytes(file);
            int channels = BitConverter.ToInt16(h, 22), bytes = BitConverter.ToInt16(h, 34) / 8;
            AudioClip clip = AudioClip.Create(Path.GetFileNameWithoutExtension(file), BitConverter.ToInt32(h, 40) / (channels * bytes), channels, BitConverter.ToInt32(h, 24), false);
            s_Cache["clip:" + file] = clip;
            return clip;
        }

        // Prefabs

        static GameObject LoadPrefab(string file)
        {
            if (s_Cache.TryGetValue(file, out Object cached)) return (GameObject)cached;
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), options);
            var fields = new List<(Component, JsonElement)>();
            Engine.s_CreatingAsset++;
            try
            {
                GameObject root = Build(doc.RootElement, null, Path.GetFileNameWithoutExtension(file), fields);
                s_Cache[file] = root;
                foreach (var (c, f) in fields)
                    foreach (JsonProperty p in f.EnumerateObject())
                        Set(c, p.Name, p.Value, root, file);
                return root;
            }
            finally { Engine.s_CreatingAsset--; }
        }

        static GameObject Build(JsonElement e, Transform parent, string defaultName, List<(Component, JsonElement)> fields)
        {
            var go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : defaultName);
            if (e.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
            if (e.TryGetProperty("layer", out JsonElement layer)) go.layer = layer.GetInt32();
            if (e.TryGetProperty("active", out JsonElement active)) go.m_ActiveSelf = active.GetBoolean();
            if (parent != null) { go.m_Transform.m_Parent = parent; parent.m_Children.Add(go.m_Transform); }
            if (e.TryGetProperty("components", out JsonElement comps))
                foreach (JsonElement ce in comps.EnumerateArray())
                {
                    Component c = go.AddComponent(ResolveType(ce.GetProperty("type").GetString()));
                    if (ce.TryGetProperty("fields", out JsonElement f)) fields.Add((c, f));
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement ch in children.EnumerateArray()) Build(ch, go.m_Transform, "GameObject", fields);
            return go;
        }

        /// <summary>
        /// Any instance field, public or private, on the class or a base class takes the value, and
        /// failing that any writable property. Unity's serializer fills only public or
        /// [SerializeField] fields, never properties, and it ignores names it has no field for,
        /// where this throws.
        /// </summary>
        static void Set(object target, string member, JsonElement v, GameObject root, string file)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type k = target.GetType(); k != null; k = k.BaseType)
            {
                FieldInfo f = k.GetField(member, all | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, Convert(v, f.FieldType, root, file)); return; }
            }
            PropertyInfo p = target.GetType().GetProperty(member, all);
            if (p != null && p.CanWrite) { p.SetValue(target, Convert(v, p.PropertyType, root, file)); return; }
            throw new InvalidDataException(file + ": " + target.GetType().Name + " has no field '" + member + "'");
        }

        static object Convert(JsonElement v, Type t, GameObject root, string file)
        {
            if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool)) return v.GetBoolean();
            if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString()) : Enum.ToObject(t, v.GetInt64());
            if (t.IsPrimitive || t == typeof(decimal))
            {
                double d = v.ValueKind == JsonValueKind.String ? double.Parse(v.GetString(), CultureInfo.InvariantCulture) : v.GetDouble();
                return System.Convert.ChangeType(d, t, CultureInfo.InvariantCulture);
            }
            // Interface-typed fields are filled with a component here, though Unity's serializer
            // does not store object references in interface-typed fields.
            if (typeof(Object).IsAssignableFrom(t) || t.IsInterface) return Reference(v.GetString(), t, root, file);
            if (t.IsArray)
            {
                Type el = t.GetElementType();
                var items = new List<JsonElement>(v.EnumerateArray());
                Array arr = Array.CreateInstance(el, items.Count);
                for (int i = 0; i < items.Count; i++) arr.SetValue(Convert(items[i], el, root, file), i);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (JsonElement item in v.EnumerateArray()) list.Add(Convert(item, t.GetGenericArguments()[0], root, file));
                return list;
            }
            if (v.ValueKind == JsonValueKind.Array)
            {
                var items = new List<JsonElement>(v.EnumerateArray());
                if (t == typeof(Quaternion) && items.Count == 3)
                    return Quaternion.Euler(items[0].GetSingle(), items[1].GetSingle(), items[2].GetSingle());
                object o = Activator.CreateInstance(t, true);
                FieldInfo[] fs = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
                if (fs.Length == 0) fs = t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < items.Count && i < fs.Length; i++) fs[i].SetValue(o, Convert(items[i], fs[i].FieldType, root, file));
                return o;
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object o = Activator.CreateInstance(t, true);
                foreach (JsonProperty p in v.EnumerateObject()) Set(o, p.Name, p.Value, root, file);
                return o;
            }
            throw new InvalidDataException(file + ": cannot make a " + t.Name + " from " + v.GetRawText());
        }

        // A path inside the prefab ("" is its root), or "@other/resource".
        static object Reference(string s, Type t, GameObject root, string file)
        {
            if (s.StartsWith("@"))
            {
                string path = s.Substring(1);
                return t.IsInterface ? Load<GameObject>(path)?.GetComponent(t) : Load(path, t);
            }
            if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t) && !t.IsInterface) return Load(s, t);
            Transform tr = s.Length == 0 ? root.m_Transform : root.m_Transform.Find(s);
            if (tr == null) throw new InvalidDataException(file + ": no object at path '" + s + "'");
            if (t == typeof(GameObject)) return tr.gameObject;
            return tr.gameObject.GetComponent(t) ?? throw new InvalidDataException(file + ": no " + t.Name + " at path '" + s + "'");
        }

        // Component types by class name (full name where it is ambiguous), from the loaded assemblies.
        static Type ResolveType(string name)
        {
            if (s_Types.TryGetValue(name, out Type found)) return found;
            for (int attempt = 0; attempt < 2 && found == null; attempt++)
            {
                if (attempt == 1) LoadReferencedAssemblies();
                var matches = new List<Type>();
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!UsesEngine(asm)) continue;
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type x in types)
                        if (x != null && typeof(Component).IsAssignableFrom(x) && (x.FullName == name || x.Name == name)) matches.Add(x);
                }
                found = matches.Find(x => x.FullName == name) ?? (matches.Count == 1 ? matches[0] : null);
                if (found == null && matches.Count > 1)
                    throw new InvalidDataException("Resources: component type '" + name + "' is ambiguous; write its full name");
            }
            // A name that matches no component type throws here, where Unity keeps the object and
            // shows the component as a missing script.
            if (found == null) throw new InvalidDataException("Resources: no component type '" + name + "'");
            return s_Types[name] = found;
        }

        static bool UsesEngine(Assembly asm)
        {
            if (asm == typeof(Object).Assembly) return true;
            string mine = typeof(Object).Assembly.GetName().Name;
            foreach (AssemblyName r in asm.GetReferencedAssemblies()) if (r.Name == mine) return true;
            return false;
        }

        static void LoadReferencedAssemblies()
        {
            var seen = new HashSet<string>();
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            foreach (Assembly a in queue) seen.Add(a.GetName().Name);
            while (queue.Count > 0)
                foreach (AssemblyName r in queue.Dequeue().GetReferencedAssemblies())
                {
                    if (!seen.Add(r.Name) || r.Name.StartsWith("System") || r.Name.StartsWith("Microsoft")) continue;
                    try { queue.Enqueue(Assembly.Load(r)); } catch (Exception) { }
                }
            // A host that names no game type yet has not loaded the game: load the program's own assemblies.
            foreach (string f in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                string n = Path.GetFileNameWithoutExtension(f);
                if (seen.Contains(n) || n.StartsWith("System") || n.StartsWith("Microsoft")) continue;
                try { Assembly.Load(AssemblyName.GetAssemblyName(f)); } catch (Exception) { }
            }
        }
    }
}
