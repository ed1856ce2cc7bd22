/*
 * Rewrites a directory tree of asset files in place. When AssetConst.IOS_Assets_ChangeName is set,
 * EncryptWithPath moves every nested file to the root it is given, with its folder names joined by
 * underscores, and DecryptPath turns a relative path into that same flat name. EncryptWithFileInfo
 * walks a tree and can do three things to each file: put a random alphanumeric prefix on its name,
 * XOR-encrypt its bytes with AssetConst.XXTeaKeyStr, and write a random-length text header in
 * front of them. DecryptWithFileInfo splits each file name into a nameCount-character key and the
 * remaining output name. These methods share static state: bundlePath must hold the root before
 * any renaming runs, and both dictionaries must already exist when names change.
 */
using Core;
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using System.Text;

public class IOSBundleToXXTea
{
    /// <summary>
    /// Length of the random prefix put on renamed files; DecryptWithFileInfo splits names at this
    /// same length.
    /// </summary>
    public static int nameCount = 8;
    /// <summary>
    /// Length of the key string that SetXXTeaKeyStr generates, six characters by default.
    /// </summary>
    public static int keyCount = 6;
    /// <summary>
    /// Number of digits in the header length; SetEncryptParam turns 3 into the range 100 to 999.
    /// </summary>
    public static int headSizeNum = 3;
    public static string markStr = "###";
    private static string randNameStr = "";
    /// <summary>
    /// Root folder of the pass, assigned by EncryptWithPath. Renamed files are written directly
    /// under it, and relative keys are cut from full paths by its length.
    /// </summary>
    private static string bundlePath = "";
    /// <summary>
    /// Unity's integer Random.Range excludes the upper bound, so with 100 and 999 the header count
    /// runs from 100 to 998 and always has three digits.
    /// </summary>
    private static int randLow = 100;
    private static int randHigh = 999;

    /// <summary>
    /// Keys are relative paths with forward slashes and values are sizes as strings; when a file is
    /// renamed, its entry moves to the new name.
    /// </summary>
    private static Dictionary<string, string> IOSStreamingFileSizes;//记录路径和大小
    /// <summary>
    /// Add throws if the same relative path is seen twice.
    /// </summary>
    private static Dictionary<string, string> DicChangeName;//oldpath--ChangedName

    /// <summary>
    /// With renaming off the path comes back unchanged. With it on, "ui/main/a.bundle" becomes
    /// "ui_main_a.bundle", which is the flat name EncryptWithFileInfos gives a file stored under
    /// ui/main.
    /// </summary>
    public static string DecryptPath(string path)
    {
        Debug.LogFormat("IOS_Assets_ChangeName = {0}", AssetConst.IOS_Assets_ChangeName);
		if (AssetConst.IOS_Assets_ChangeName)
		{
            string[]
            pathArr = path.Split(new char[2]
            {
                    '/',
                    '\\'
            });
            string newPath = string.Join("_", pathArr);
		    Debug.LogFormat("oldPath = {0}, newPath = {1}", path, newPath);
		    return newPath;
		}
        return path;
    }

    /// <summary>
    /// Works depth-first, extending the prefix by each folder name plus "_". For example,
    /// root/a/b/x is moved to root/a_b_x, and each folder is removed once everything inside it has
    /// been moved.
    /// </summary>
    private static void EncryptWithFileInfos(FileSystemInfo[] fileInfos, string prefixStr = "")
    {
        foreach (FileSystemInfo fileSystemInfo in fileInfos)
        {
            string name = fileSystemInfo.Name;
            string fullName = fileSystemInfo.FullName;
            if (fileSystemInfo is DirectoryInfo)
            {
                string prefixStr2 = prefixStr;
                DirectoryInfo directoryInfo = new DirectoryInfo(fullName);
                FileSystemInfo[] fileSystemInfos = directoryInfo.GetFileSystemInfos();
                prefixStr2 += name;
                prefixStr2 += "_";
                EncryptWithFileInfos(fileSystemInfos, prefixStr2);
                // This delete is not recursive; it succeeds because the recursive call above has
                // already moved every file out and removed every subfolder.
                directoryInfo.Delete();
            }
            else if (fileSystemInfo is FileInfo)
            {
                string filePath = prefixStr + name;
                string path = Path.Combine(bundlePath, filePath);
                // A file already at the root with no prefix maps onto itself, so it is skipped
                // rather than read, rewritten and then deleted as its own source.
                if (Path.GetFullPath(path) == Path.GetFullPath(fullName))
                {
                    continue;
                }
                byte[] bytes = File.ReadAllBytes(fullName);
                FileTool.WriteBytesToFile(path, bytes, false);
                fileSystemInfo.Delete();
            }
        }
    }

    /// <summary>
    /// Does nothing unless renaming is on. bundlePath is set before the walk because
    /// EncryptWithFileInfos combines every output path with it.
    /// </summary>
    public static void EncryptWithPath(string path)
    {
        UnityEngine.Debug.LogFormat("EncryptWithPath ChangeName = {0}", AssetConst.IOS_Assets_ChangeName);
		if (AssetConst.IOS_Assets_ChangeName)
		{
            bundlePath = path;
            EncryptWithFileInfos(new DirectoryInfo(path).GetFileSystemInfos(), "");
		}
    }

    /// <summary>
    /// Does not check the renaming flag; it processes every file under the path and leaves the
    /// folders in place.
    /// </summary>
    public static void DecryptWithPath(string path)
    {
        DecryptWithFileInfo(new DirectoryInfo(path).GetFileSystemInfos());
    }

    /// <summary>
    /// Stores a new random six-character key, which EncryptWithFileInfo reads whenever
    /// IOS_Assets_UseXXtea is set.
    /// </summary>
    public static void SetXXTeaKeyStr()
    {
        AssetConst.XXTeaKeyStr = SaveRandomXXTeaKey(keyCount);
    }

    /// <summary>
    /// Each file is read whole into memory, then optionally renamed to the root, encrypted and
    /// padded with a header before it is written back. The source file is deleted only when the
    /// output path differs from it.
    /// </summary>
    private static void EncryptWithFileInfo(FileSystemInfo[] fileInfos)
    {
        //加密再保存
        foreach (FileSystemInfo fileSystemInfo in fileInfos)
        {
            string name = fileSystemInfo.Name;
            string oldPath = fileSystemInfo.FullName;
            if (fileSystemInfo is DirectoryInfo)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(oldPath);
                EncryptWithFileInfo(directoryInfo.GetFileSystemInfos());
                if (AssetConst.IOS_Assets_ChangeName)
                {
                    // Folders are removed only when renaming, because only then does every file
                    // inside them move to the root; without renaming, files are rewritten in place
                    // and the folder stays.
                    directoryInfo.Delete();
                }
            }
            else if (fileSystemInfo is FileInfo)
            {
                string fileName = name;
                string filePath = oldPath;
                byte[] buffer = File.ReadAllBytes(oldPath);
                byte[] finalBuffer = buffer;
                if (AssetConst.IOS_Assets_ChangeName)
                {
                    // For example, "a.bundle" becomes eight random characters followed by
                    // "a.bundle". If that path already exists, a fresh prefix is drawn once.
                    fileName = SaveRandomXXTeaKey(nameCount) + name;
                    // Every renamed file lands directly under bundlePath, whichever subfolder it
                    // came from.
                    filePath = bundlePath + "/" + fileName;
                    if (File.Exists(filePath))
                    {
                        fileName = SaveRandomXXTeaKey(nameCount) + name;
                        Debug.Log("IOSBundleToXXTea.EncryptWithFileInfo exists path = " + filePath + ", newName = " + fileName);
                        filePath = bundlePath + "/" + fileName;
                    }

                    // Strips the root and its separator and normalises backslashes; for example,
                    // bundlePath "/b" and oldPath "/b/ui\x.ab" give "ui/x.ab". This requires
                    // oldPath to start with bundlePath.
                    var newKeyName = oldPath.Substring(bundlePath.Length + 1).Replace("\\", "/");
                    DicChangeName.Add(newKeyName, fileName);

                    // The recorded size moves from the relative path to the new file name, and "0"
                    // is used when no size was recorded.
                    var iosFileSize = "0";
                    if (IOSStreamingFileSizes.ContainsKey(newKeyName))
                    {
                        iosFileSize = IOSStreamingFileSizes[newKeyName];
                        IOSStreamingFileSizes.Remove(newKeyName);
                    }
                    IOSStreamingFileSizes.Add(fileName, iosFileSize);
                }
                if (AssetConst.IOS_Assets_UseXXtea)
                {
                    // Keys from SaveRandomXXTeaKey are alphanumeric, so they give the same bytes
                    // under any ASCII-compatible default encoding.
                    byte[] key = Encoding.Default.GetBytes(AssetConst.XXTeaKeyStr);
                    finalBuffer = XXTea.EncryptXor(buffer, key);
                }
                if (AssetConst.IOS_Assets_ChangeSize)
                {
                    int randomCount = UnityEngine.Random.Range(randLow, randHigh);
                    // The leading number says how many random characters follow. For example, a
                    // count of 123 gives "123" plus 123 characters, 126 characters of text ahead
                    // of the content.
                    var headStr = randomCount.ToString() + SaveRandomXXTeaKey(randomCount);
                    FileTool.WriteAllText(filePath, headStr);
                    FileTool.WriteBytesToFile(filePath, finalBuffer, true);
                }
                else
                {
                    FileTool.WriteBytesToFile(filePath, finalBuffer);
                }
                // Without renaming, filePath equals oldPath and the file has just been rewritten
                // in place, so deleting it would lose the data.
                if (!filePath.Equals(oldPath))
                {
                    fileSystemInfo.Delete();
                }
            }
        }
        System.GC.Collect();
    }

    /// <summary>
    /// For example, with nameCount 8, "Xk3P9qZba.bundle" gives the key "Xk3P9qZb" and the output
    /// "a.bundle" in the same folder; the input file is then deleted.
    /// </summary>
    private static void DecryptWithFileInfo(FileSystemInfo[] fileInfos)
    {
        foreach (FileSystemInfo fileSystemInfo in fileInfos)
        {
            string name = fileSystemInfo.Name;
            string fullName = fileSystemInfo.FullName;
            if (fileSystemInfo is DirectoryInfo)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(fullName);
                DecryptWithFileInfo(directoryInfo.GetFileSystemInfos());
            }
            else if (fileSystemInfo is FileInfo)
            {
                // Assumes every name is longer than nameCount; the prefix serves as the key and
                // the rest of the name after the prefix becomes the output name.
                string randStr = name.Substring(0, nameCount);
                string new_key = name.Substring(randStr.Length);
                string oldName = fullName.Substring(0, fullName.Length - name.Length) + new_key;
                byte[] buffer = File.ReadAllBytes(fullName);
                byte[] key = Encoding.Default.GetBytes(randStr);
                byte[] finalBuffer = XXTea.Decrypt(buffer, key);
                FileTool.WriteBytesToFile(oldName, finalBuffer);
                fileSystemInfo.Delete();
            }

        }

        System.GC.Collect();
    }

    /// <summary>
    /// With headSizeNum 3, randLow is 10^2 = 100 and randHigh is 10^3 - 1 = 999, so header counts
    /// always have exactly headSizeNum digits.
    /// </summary>
    private static void SetEncryptParam()
    {
        randNameStr = SaveRandomXXTeaKey(nameCount);
        randLow = (int)Math.Pow(10, (headSizeNum - 1));
        randHigh = (int)Math.Pow(10, headSizeNum) - 1;
    }

    /// <summary>
    /// Table of the 62 characters 0-9, A-Z and a-z, built on first use by SaveRandomXXTeaKey.
    /// </summary>
    private static char[] randomChar;
    /// <summary>
    /// A cryptographic generator and a four-byte buffer, both static and reused on every draw.
    /// </summary>
    private static readonly RandomNumberGenerator randomGenerator = RandomNumberGenerator.Create();
    private static readonly byte[] randomBytes = new byte[4];

    private static void SetRandomChar()
    {
        randomChar = new char[62]; // 0~9  A~Z a~z
        for (int i = 0; i < randomChar.Length; i++)
        {
            int basei = 48;
            if (i < 10)//0~9
            {
                basei = 48; //'0'ASCII为48,
            }
            else if (i >= 10 && i < 36) //A~Z
            {
                basei = 55;//'A'ASCII为65,所以减去10
            }
            else if (i >= 36 && i < 62)//a~z
            {
                basei = 61;// 'a'ASCII为97,减10后又减26
            }
            // For example, i = 10 gives 10 + 55 = 65 'A', i = 36 gives 36 + 61 = 97 'a', and i =
            // 61 gives 122 'z'.
            randomChar[i] = (char)(i + basei); //int to char
        }
    }

    /// <summary>
    /// Draws a random unsigned 32-bit value and reduces it modulo max, giving 0 to max - 1; max of
    /// zero or less returns 0.
    /// </summary>
    private static int NextRandomIndex(int max)
    {
        if (max <= 0)
            return 0;
        randomGenerator.GetBytes(randomBytes);
        return (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)max);
    }

    /// <summary>
    /// Builds the random strings used as keys, name prefixes and header padding; a count of zero or
    /// less returns an empty string.
    /// </summary>
    public static string SaveRandomXXTeaKey(int count)
    {
        if (randomChar == null)
        {
            SetRandomChar();
        }
        string randStr = "";
        for (int i = 0; i < count; i++)
        {
            randStr = randStr + randomChar[NextRandomIndex(randomChar.Length - 1)];
        }
        return randStr;
    }
}
