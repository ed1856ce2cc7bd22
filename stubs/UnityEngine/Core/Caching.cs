// Stand-in for UnityEngine's bundle cache (engine not available): Hash128, CachedAssetBundle and
// Caching. Cached bundles are files laid out as Unity does, <cache>/<name>/<hash>/__data, under
// Application.temporaryCachePath/UnityCache/.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Hash128 also offers Parse, Compute and Append; this stub has none of them.
    /// </summary>
    public struct Hash128 : IComparable<Hash128>, IEquatable<Hash128>
    {
        uint m_u32_0, m_u32_1, m_u32_2, m_u32_3;
        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { m_u32_0 = u32_0; m_u32_1 = u32_1; m_u32_2 = u32_2; m_u32_3 = u32_3; }
        public bool isValid => (m_u32_0 | m_u32_1 | m_u32_2 | m_u32_3) != 0;
        byte[] Bytes() => new[] { m_u32_0, m_u32_1, m_u32_2, m_u32_3 }.SelectMany(BitConverter.GetBytes).ToArray();
        public override string ToString() => Convert.ToHexString(Bytes()).ToLowerInvariant();
        public bool Equals(Hash128 o) => m_u32_0 == o.m_u32_0 && m_u32_1 == o.m_u32_1 && m_u32_2 == o.m_u32_2 && m_u32_3 == o.m_u32_3;
        public override bool Equals(object o) => o is Hash128 h && Equals(h);
        public override int GetHashCode() => HashCode.Combine(m_u32_0, m_u32_1, m_u32_2, m_u32_3);
        public int CompareTo(Hash128 o) => string.CompareOrdinal(ToString(), o.ToString());
    }

    public struct CachedAssetBundle
    {
        public CachedAssetBundle(string name, Hash128 hash) { this.name = name; this.hash = hash; }
        public string name { get; set; }
        public Hash128 hash { get; set; }
    }

    /// <summary>
    /// Unity's Cache also reports validity, readiness, free and used space and an expiration delay;
    /// this stub has only path, which is the shared root for every instance.
    /// </summary>
    public struct Cache
    {
        public string path => Caching.Root;
    }

    public static class Caching
    {
        /// <summary>The cache folder, with no separator at its end.</summary>
        internal static string Root => Path.Combine(Application.temporaryCachePath, "UnityCache");
        internal static string FileFor(string name, Hash128 hash) => Path.Combine(Root, name ?? "", hash.ToString(), "__data");

        public static Cache currentCacheForWriting => new Cache();

        public static bool IsVersionCached(CachedAssetBundle cachedBundle) => File.Exists(FileFor(cachedBundle.name, cachedBundle.hash));
        public static bool ClearCache()
        {
            try { if (Directory.Exists(Root)) Directory.Delete(Root, true); return true; }
            catch (IOException) { return false; }
        }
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
