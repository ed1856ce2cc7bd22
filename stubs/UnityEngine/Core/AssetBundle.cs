// Stand-in for UnityEngine's AssetBundle (engine not available): a bundle file is a zip archive.
// LoadAsset finds an entry by its file name without extension, case-insensitive (a full entry path is
// accepted too) and turns it into an asset through AssetLoader (TextAsset, prefab GameObject from the
// plain prefab text format, blank art objects). Loaded assets are templates outside the scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_bundle;
        public AssetBundle assetBundle => m_bundle;
    }

    public sealed class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        ZipArchive m_zip;
        string m_path;
        readonly Dictionary<(string, Type), Object> m_assets = new Dictionary<(string, Type), Object>();

        AssetBundle() { }
        internal static void ResetState() { foreach (var b in s_loaded.ToArray()) b.Unload(false); s_loaded.Clear(); }

        static AssetBundle Open(byte[] data, string path, string name)
        {
            if (path != null && s_loaded.Any(b => b.m_path == path))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            try
            {
                var b = new AssetBundle { m_zip = new ZipArchive(new MemoryStream(data, false), ZipArchiveMode.Read), m_path = path, name = name };
                s_loaded.Add(b);
                return b;
            }
            catch (InvalidDataException) { Debug.LogError("Failed to read data for the AssetBundle '" + (path ?? "memory") + "'."); return null; }
        }
        static string NameFor(string path)
        {
            var sa = Path.GetFullPath(Application.streamingAssetsPath);
            var full = Path.GetFullPath(path);
            // A file of the bundle cache, <cache>/<name>/<hash>/__data, carries its entry's name.
            if (full.StartsWith(Path.GetFullPath(Caching.Root) + Path.DirectorySeparatorChar))
                return Path.GetRelativePath(Caching.Root, Path.GetDirectoryName(Path.GetDirectoryName(full))).Replace('\\', '/').ToLowerInvariant();
            return (full.StartsWith(sa + Path.DirectorySeparatorChar) ? Path.GetRelativePath(sa, full) : Path.GetFileName(full)).Replace('\\', '/').ToLowerInvariant();
        }

        public static AssetBundle LoadFromFile(string path) => LoadFromFile(path, 0, 0);
        /// <summary>
        /// The crc argument is ignored here, whereas Unity checks a non-zero crc against the bundle
        /// and fails the load on a mismatch.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var data = File.ReadAllBytes(path);
            if (offset > 0) data = data.Skip((int)offset).ToArray();
            return Open(data, Path.GetFullPath(path), NameFor(path));
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => LoadFromFileAsync(path, 0, 0);
        /// <summary>
        /// The request is already done when it is returned because the load runs synchronously
        /// inside the call, whereas Unity loads in the background and reports progress until done.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset) => new AssetBundleCreateRequest { m_bundle = LoadFromFile(path, crc, offset), m_done = true };
        public static AssetBundle LoadFromMemory(byte[] binary) => LoadFromMemory(binary, 0);
        /// <summary>
        /// The crc argument is ignored here too, unlike Unity, which checks a non-zero crc.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) => binary == null ? null : Open(binary, null, "");

        ZipArchiveEntry Find(string name)
        {
            if (m_zip == null || string.IsNullOrEmpty(name)) return null;
            var n = name.Replace('\\', '/').ToLowerInvariant();
            static string NoExt(string p) { int dot = p.LastIndexOf('.'), slash = p.LastIndexOf('/'); return dot > slash ? p.Substring(0, dot) : p; }
            var files = m_zip.Entries.Where(e => e.Name.Length > 0).ToArray();
            return files.FirstOrDefault(e => e.FullName.ToLowerInvariant() == n)
                ?? files.FirstOrDefault(e => NoExt(e.FullName.ToLowerInvariant()) == n)
                ?? files.FirstOrDefault(e => e.Name.ToLowerInvariant() == n || NoExt(e.Name.ToLowerInvariant()) == n)
                ?? files.FirstOrDefault(e => n.EndsWith("/" + e.FullName.ToLowerInvariant()) || n.EndsWith("/" + NoExt(e.FullName.ToLowerInvariant())));
        }
        Object Load(ZipArchiveEntry e, Type type)
        {
            lock (m_assets)
            {
                type ??= typeof(Object);
                if (m_assets.TryGetValue((e.FullName, type), out var hit) && hit) return hit;
                var o = AssetLoader.Load(e.FullName, () => { lock (m_zip) { using var s = e.Open(); var ms = new MemoryStream(); s.CopyTo(ms); return ms.ToArray(); } }, type);
                if (o != null) m_assets[(e.FullName, type)] = o;
                return o;
            }
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name, Type type) { var e = Find(name); return e == null ? null : Load(e, type); }
        public Object[] LoadAllAssets() => LoadAllAssets(typeof(Object));
        public Object[] LoadAllAssets(Type type) => m_zip == null ? new Object[0] : m_zip.Entries.Where(e => e.Name.Length > 0).Select(e => Load(e, type)).Where(o => o != null).ToArray();

        public void Unload(bool unloadAllLoadedObjects)
        {
            s_loaded.Remove(this);
            if (unloadAllLoadedObjects) foreach (var o in m_assets.Values) Engine.DestroyNow(o);
            m_assets.Clear();
            m_zip?.Dispose(); m_zip = null;
            m_destroyed = true;
        }
        internal override void OnDestroyInternal() { if (m_zip != null) Unload(false); }
    }
}
