// Stand-in for UnityEngine's bundle cache (engine not available): Hash128, CachedAssetBundle and
// Caching. Cached bundles are files laid out as Unity does, <cache>/<name>/<hash>/__data, under
// Application.temporaryCachePath/UnityCache/.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Hash128 : IComparable<Hash128>, IEquatable<Hash128>
    {
        uint m_u32_0, m_u32_1, m_u32_2, m_u32_3;
        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { m_u32_0 = u32_0; m_u32_1 = u32_1; m_u32_2 = u32_2; m_u32_3 = u32_3; }
        public bool isValid => (m_u32_0 | m_u32_1 | m_u32_2 | m_u32_3) != 0;
        byte[] Bytes() => new[] { m_u32_0, m_u32_1, m_u32_2, m_u32_3 }.SelectMany(BitConverter.GetBytes).ToArray();
        public override string ToString() => Convert.ToHexString(Bytes()).ToLowerInvariant();
        public static Hash128 Parse(string hashString)
        {
            var hex = (hashString ?? "").PadRight(32, '0').Substring(0, 32);
            var b = new byte[16];
            for (int i = 0; i < 16; i++) b[i] = byte.TryParse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out var v) ? v : (byte)0;
            return new Hash128(BitConverter.ToUInt32(b, 0), BitConverter.ToUInt32(b, 4), BitConverter.ToUInt32(b, 8), BitConverter.ToUInt32(b, 12));
        }
        public static Hash128 Compute(string data) => Compute(System.Text.Encoding.UTF8.GetBytes(data ?? ""));
        public static Hash128 Compute(byte[] data)
        {
            var b = System.Security.Cryptography.MD5.HashData(data);
            return new Hash128(BitConverter.ToUInt32(b, 0), BitConverter.ToUInt32(b, 4), BitConverter.ToUInt32(b, 8), BitConverter.ToUInt32(b, 12));
        }
        public bool Equals(Hash128 o) => m_u32_0 == o.m_u32_0 && m_u32_1 == o.m_u32_1 && m_u32_2 == o.m_u32_2 && m_u32_3 == o.m_u32_3;
        public override bool Equals(object o) => o is Hash128 h && Equals(h);
        public override int GetHashCode() => HashCode.Combine(m_u32_0, m_u32_1, m_u32_2, m_u32_3);
        public int CompareTo(Hash128 o) => string.CompareOrdinal(ToString(), o.ToString());
        public static bool operator ==(Hash128 a, Hash128 b) => a.Equals(b);
        public static bool operator !=(Hash128 a, Hash128 b) => !a.Equals(b);
    }

    public struct CachedAssetBundle
    {
        public CachedAssetBundle(string name, Hash128 hash) { this.name = name; this.hash = hash; }
        public string name { get; set; }
        public Hash128 hash { get; set; }
    }

    public struct Cache
    {
        public string path => Caching.Root;
        public bool valid => true;
        public bool ready => true;
    }

    public static class Caching
    {
        /// <summary>The cache folder, ending with a separator.</summary>
        internal static string Root => Path.Combine(Application.temporaryCachePath, "UnityCache") + "/";
        internal static string FileFor(string name, Hash128 hash) => Path.Combine(Root, name ?? "", hash.ToString(), "__data");
        internal static string NameFromUrl(string url) { var p = new Uri(url, UriKind.RelativeOrAbsolute); var s = p.IsAbsoluteUri ? p.AbsolutePath : url; return Path.GetFileName(s.Split('?')[0]); }

        public static Cache currentCacheForWriting => new Cache();

        public static bool IsVersionCached(CachedAssetBundle cachedBundle) => File.Exists(FileFor(cachedBundle.name, cachedBundle.hash));
        public static bool IsVersionCached(string url, Hash128 hash) => File.Exists(FileFor(NameFromUrl(url), hash));
        public static bool IsVersionCached(string url, int version) => IsVersionCached(url, new Hash128(0, 0, 0, (uint)version));
        public static bool ClearCache()
        {
            try { if (Directory.Exists(Root)) Directory.Delete(Root, true); return true; }
            catch (IOException) { return false; }
        }
        public static bool ClearCachedVersion(string assetBundleName, Hash128 hash) => Delete(Path.GetDirectoryName(FileFor(assetBundleName, hash)));
        public static bool ClearOtherCachedVersions(string assetBundleName, Hash128 hash)
        {
            var dir = Path.Combine(Root, assetBundleName);
            if (!Directory.Exists(dir)) return true;
            foreach (var d in Directory.GetDirectories(dir)) if (Path.GetFileName(d) != hash.ToString()) Delete(d);
            return true;
        }
        static bool Delete(string dir)
        {
            try { if (Directory.Exists(dir)) Directory.Delete(dir, true); return true; }
            catch (IOException) { return false; }
        }
    }
}
