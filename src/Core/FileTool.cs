/*
 * Thin wrappers over System.IO for testing, creating, deleting, reading and writing files and
 * folders. Both write methods first create the parent folder through MakeFolder. DeleteDirectory
 * and WriteAllText catch exceptions, log a warning and return false; the other methods let
 * System.IO exceptions through to the caller.
 */
using System;
using System.IO;
using System.Text;

namespace Core
{
    /// <summary>
    /// File helpers. Reads of a missing file give null (size -1); writes make the folder first.
    /// </summary>
    public static class FileTool
    {
        public static bool IsExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public static bool IsExistFile(string path)
        {
            return File.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// False when the folder is missing or cannot be deleted.
        /// </summary>
        public static bool DeleteDirectory(string path, bool recursive)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    return false;
                }
                // With recursive false, Directory.Delete throws IOException on a folder that is
                // not empty, so the catch logs it and the method returns false.
                Directory.Delete(path, recursive);
                return true;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("DeleteDirectory " + path + ": " + e.Message);
                return false;
            }
        }

        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public static long GetFileSize(string path)
        {
            // -1 marks a missing file, so it can be told apart from an existing empty file, whose
            // size is 0.
            return File.Exists(path) ? new FileInfo(path).Length : -1;
        }

        public static string[] ReadAllLines(string path)
        {
            return File.Exists(path) ? File.ReadAllLines(path) : null;
        }

        public static string ReadAllText(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>
        /// Writes (or appends) the text, UTF-8 when no encoding is given; false on failure.
        /// </summary>
        public static bool WriteAllText(string path, string text, bool append = false, Encoding encoding = null)
        {
            try
            {
                MakeFolder(path);
                // UTF8Encoding(false) writes no byte order mark, so the file starts directly with
                // the text.
                encoding = encoding ?? new UTF8Encoding(false);
                if (append)
                {
                    File.AppendAllText(path, text, encoding);
                }
                else
                {
                    File.WriteAllText(path, text, encoding);
                }
                return true;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("WriteAllText " + path + ": " + e.Message);
                return false;
            }
        }

        public static void WriteBytesToFile(string path, byte[] bytes, bool append = false)
        {
            MakeFolder(path);
            // Create truncates an existing file, while Append adds to its end and creates the file
            // if it is missing.
            using (var fs = new FileStream(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        static void MakeFolder(string path)
        {
            var dir = Path.GetDirectoryName(path);
            // For a bare name such as "a.txt", GetDirectoryName gives an empty string, so no
            // folder is created; CreateDirectory does nothing for a folder that already exists.
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }
    }
}
