// Stand-in for UnityEngine's asset side (engine not available): TextAsset, Resources (files under
// Application.dataPath/Resources), JsonUtility (public and [SerializeField] fields through
// Newtonsoft.Json), UnityEditor.AssetDatabase (files under the project folder), and the loader they
// share with AssetBundle.
//
// PLAIN PREFAB TEXT FORMAT (a "*.prefab" file or bundle entry): one line per object,
//     <path>: <Type1>, <Type2>, ...
// <path> is the child path relative to the prefab root ("." or empty = the root, "a/b" = child b of
// child a); the types are component type names, looked up across the loaded assemblies by full name,
// then by simple name. Missing parents are created; blank lines and lines starting with '#' are
// skipped; a line without ':' only creates the path; an unknown type is logged (LogWarning) and
// skipped. The root is named after the file. Example:
//     .: UIPanel, LuaBehaviour
//     Bg: UISprite
//     Bg/Title: UILabel
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_bytes = bytes ?? new byte[0]; }
        public byte[] bytes => m_bytes;
        public string text
        {
            get
            {
                var b = m_bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public override string ToString() => text;
    }

    /// <summary>Turns a file or bundle entry into the asset object a caller asks for.</summary>
    internal static class AssetLoader
    {
        static readonly Dictionary<string, string> s_art = new Dictionary<string, string>
        {
            [".png"] = "UnityEngine.Texture2D", [".jpg"] = "UnityEngine.Texture2D", [".jpeg"] = "UnityEngine.Texture2D",
            [".tga"] = "UnityEngine.Texture2D", [".psd"] = "UnityEngine.Texture2D", [".bmp"] = "UnityEngine.Texture2D",
            [".mat"] = "UnityEngine.Material", [".shader"] = "UnityEngine.Shader", [".anim"] = "UnityEngine.AnimationClip",
            [".mesh"] = "UnityEngine.Mesh", [".mp3"] = "UnityEngine.AudioClip", [".ogg"] = "UnityEngine.AudioClip",
            [".wav"] = "UnityEngine.AudioClip", [".ttf"] = "UnityEngine.Font", [".fbx"] = "UnityEngine.GameObject",
        };
        internal static Type ArtType(string ext) => s_art.TryGetValue(ext, out var n) ? Engine.FindType(n) : null;

        internal static Object Load(string entryName, Func<byte[]> read, Type type)
        {
            type ??= typeof(Object);
            string ext = Path.GetExtension(entryName).ToLowerInvariant(), name = Path.GetFileNameWithoutExtension(entryName);
            bool wantsGo = type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type);
            if (ext == ".prefab" && wantsGo)
            {
                var go = BuildPrefab(name, Encoding.UTF8.GetString(read()));
                return type.IsInstanceOfType(go) ? go : go.GetComponent(type);
            }
            var art = ArtType(ext);
            if (type == typeof(TextAsset) || (type == typeof(Object) && art == null)) return new TextAsset(read()) { name = name };
            if (art == typeof(GameObject) && wantsGo)
            {
                Engine.s_buildingAsset++;
                try { var go = new GameObject(name); return type.IsInstanceOfType(go) ? go : go.GetComponent(type); }
                finally { Engine.s_buildingAsset--; }
            }
            if (!typeof(Object).IsAssignableFrom(type) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) return null;
            var t = art != null && type.IsAssignableFrom(art) ? art : type.IsAbstract || type == typeof(Object) ? null : type;
            return t == null || t == typeof(GameObject) ? null : CreateBlank(t, name, read());
        }

        /// <summary>A blank object of an engine type (texture sizes are read from PNG headers).</summary>
        internal static Object CreateBlank(Type t, string name, byte[] bytes)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Object o;
            var c2 = t.GetConstructor(all, null, new[] { typeof(int), typeof(int) }, null);
            if (c2 != null)
            {
                bool png = bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G';
                // Only PNG data gives a real width and height, read from its header; any other
                // data gives 2 by 2, unlike Unity, which imports the image's own size.
                int w = png ? bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19] : 2;
                int h = png ? bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23] : 2;
                o = (Object)c2.Invoke(new object[] { w, h });
            }
            else if (t.GetConstructor(all, null, Type.EmptyTypes, null) is ConstructorInfo c0) o = (Object)c0.Invoke(null);
            else if (t.GetConstructor(all, null, new[] { typeof(string) }, null) is ConstructorInfo cs) o = (Object)cs.Invoke(new object[] { bytes == null ? "" : Encoding.UTF8.GetString(bytes) });
            else o = Object.Uninitialized(t);
            o.name = name;
            return o;
        }

        internal static GameObject BuildPrefab(string name, string text)
        {
            Engine.s_buildingAsset++;
            try
            {
                var root = new GameObject(name);
                foreach (var raw in text.Split('\n'))
                {
                    var line = raw.Trim();
                    if (line.Length == 0 || line[0] == '#') continue;
                    int colon = line.IndexOf(':');
                    var t = root.transform;
                    foreach (var seg in (colon < 0 ? line : line.Substring(0, colon)).Trim().Split('/'))
                    {
                        if (seg.Length == 0 || seg == ".") continue;
                        var child = t.Find(seg);
                        if (child == null) { child = new GameObject(seg).transform; child.SetParent(t, false); }
                        t = child;
                    }
                    if (colon < 0) continue;
                    foreach (var tn in line.Substring(colon + 1).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
                    {
                        var type = Engine.FindType(tn);
                        if (type == null || !typeof(Component).IsAssignableFrom(type)) Debug.LogWarning("Prefab " + name + ": unknown component type '" + tn + "'");
                        else if (!t.gameObject.m_components.Any(c => c.GetType() == type)) t.gameObject.AddComponent(type);
                    }
                }
                return root;
            }
            finally { Engine.s_buildingAsset--; }
        }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_cache = new Dictionary<(string, Type), Object>();
        static string Root => Path.Combine(Application.dataPath, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string full = Path.Combine(Root, path.Replace('\\', '/')), dir = Path.GetDirectoryName(full);
            if (s_cache.TryGetValue((full, systemTypeInstance), out var hit) && hit) return hit;
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(full) + ".*").Where(f => !f.EndsWith(".meta")).OrderBy(f => f).FirstOrDefault();
            if (file == null) return null;
            var o = AssetLoader.Load(file, () => File.ReadAllBytes(file), systemTypeInstance);
            if (o != null) s_cache[(full, systemTypeInstance)] = o;
            return o;
        }
        /// <summary>
        /// Only forgets the cache entries holding this object, so a later Load builds a new one;
        /// Unity instead frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var k in s_cache.Where(kv => kv.Value == (object)assetToUnload).Select(kv => kv.Key).ToArray()) s_cache.Remove(k);
        }
        /// <summary>
        /// Nothing is unloaded and the cache is kept; the returned operation is already done,
        /// whereas Unity frees assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { m_done = true };
        internal static void ResetState() => s_cache.Clear();
    }

    public static class JsonUtility
    {
        sealed class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type t)
            {
                var list = new List<MemberInfo>();
                for (var bt = t; bt != null && bt != typeof(object) && bt != typeof(Object); bt = bt.BaseType)
                    list.InsertRange(0, bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => !f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !typeof(Delegate).IsAssignableFrom(f.FieldType)));
                return list;
            }
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization ms)
            {
                var p = base.CreateProperty(member, ms);
                p.Readable = p.Writable = true;
                return p;
            }
        }
        static readonly JsonSerializerSettings s_settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsOnly(), ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ObjectCreationHandling = ObjectCreationHandling.Replace, ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        };
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (objectToOverwrite == null) throw new ArgumentNullException(nameof(objectToOverwrite));
            if (!string.IsNullOrEmpty(json)) JsonConvert.PopulateObject(json, objectToOverwrite, s_settings);
        }
    }
}

namespace UnityEditor
{
    /// <summary>Editor asset access: paths like "Assets/Res/..." relative to the project folder.</summary>
    public static class AssetDatabase
    {
        static readonly Dictionary<(string, Type), UnityEngine.Object> s_cache = new Dictionary<(string, Type), UnityEngine.Object>();
        internal static void ResetState() => s_cache.Clear();
        public static T LoadAssetAtPath<T>(string assetPath) where T : UnityEngine.Object => LoadAssetAtPath(assetPath, typeof(T)) as T;
        public static UnityEngine.Object LoadAssetAtPath(string assetPath, Type type)
        {
            if (string.IsNullOrEmpty(assetPath)) return null;
            var full = Path.GetFullPath(Path.Combine(Directory.GetParent(UnityEngine.Application.dataPath).FullName, assetPath));
            if (s_cache.TryGetValue((full, type), out var hit) && hit) return hit;
            if (!File.Exists(full)) return null;
            var o = UnityEngine.AssetLoader.Load(full, () => File.ReadAllBytes(full), type);
            if (o != null) s_cache[(full, type)] = o;
            return o;
        }
    }
}
