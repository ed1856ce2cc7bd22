using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Where bundles live. StreamingAssets holds the shipped "&lt;bundle path&gt;.unity3d" files; the
/// cache of one app version is persistentDataPath/cache_&lt;ver&gt;/, holding unpacked local
/// bundles at its top, downloaded ones under __remote/ and decrypted copies under __decrypt/.
/// The encryption switches are the values Lua sets on GameConfig.
/// </summary>
public static class AssetConst
{
    public const string ENCRYPT_BUNDLE_EXTENSION = ".bytes";
    /// <summary>
    /// Layer mask of the ground colliders that terrain raycasts hit (layer 8).
    /// </summary>
    public const int PHY_LAYER = 1 << 8;

    /// <summary>
    /// Cache folder of the version given to InitPath, ending with '/'; null before InitPath.
    /// </summary>
    public static string localCacheURI { get; private set; }

    public static bool IOS_Assets_UseXXtea { get { return GameConfig.instance != null && GameConfig.instance.useXXtea; } }
    public static bool IOS_Assets_ChangeName { get { return GameConfig.instance != null && GameConfig.instance.useChangeName; } }
    public static bool IOS_Assets_ChangeSize { get { return GameConfig.instance != null && GameConfig.instance.useChangeSize; } }
    public static string XXTeaKeyStr
    {
        get { return GameConfig.instance != null ? GameConfig.instance.xxTeaKeyStr : ""; }
        set { GameConfig.instance.xxTeaKeyStr = value; }
    }

    public static void InitPath(int ver)
    {
        localCacheURI = GetCacheURI(ver);
    }

    /// <summary>
    /// Any number is accepted, -1 (no version saved yet) included.
    /// </summary>
    public static string GetCacheURI(int ver)
    {
        return Application.persistentDataPath + "/cache_" + ver + "/";
    }

    public static string GetBundleLocalPath(string path)
    {
        return localCacheURI + path + ".unity3d";
    }

    public static string GetBundleCachePath(string path)
    {
        return localCacheURI + "__remote/" + path + ".unity3d";
    }

    public static string GetBundleDecryptPath(string path)
    {
        return localCacheURI + "__decrypt/" + path + ".unity3d";
    }

    public static string GetBundleStreamingPath(string path, string ext)
    {
        return Application.streamingAssetsPath + "/" + path + ext;
    }

    /// <summary>
    /// True when the file starts with an unencrypted bundle signature: Unity's ("UnityFS",
    /// "UnityWeb", ...) or the zip header of the bundles this build packs.
    /// </summary>
    public static bool IsPlainBundleFile(string path)
    {
        byte[] head = new byte[5];
        int n;
        using (var fs = File.OpenRead(path))
        {
            n = fs.Read(head, 0, head.Length);
        }
        if (n >= 4 && head[0] == 'P' && head[1] == 'K' && head[2] == 3 && head[3] == 4)
        {
            return true;
        }
        return n == 5 && System.Text.Encoding.ASCII.GetString(head) == "Unity";
    }

    /// <summary>
    /// The bundle cipher is not available: nothing is decrypted and false is returned.
    /// </summary>
    public static bool AESDecryptToFile(string src, string dst)
    {
        return false;
    }

    /// <summary>
    /// Reads the string-key table: one "index:text" entry per line; the text is kept as it is.
    /// </summary>
    public static Dictionary<int, string> StringKeyVerToDic(string data)
    {
        var dic = new Dictionary<int, string>();
        foreach (var line in data.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int idx = line.IndexOf(':');
            int key;
            if (idx > 0 && int.TryParse(line.Substring(0, idx), out key))
            {
                dic[key] = line.Substring(idx + 1);
            }
        }
        return dic;
    }
}
