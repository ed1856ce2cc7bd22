/*
 * Reads, writes and deletes named text files in either Unity's temporary cache folder or its
 * persistent data folder. When the encrypt flag is set, writes pass the content through
 * EncryptUtil.Encrypt and reads pass it through EncryptUtil.Decipher. Both use the one static
 * EncryptKey, so a file must be read with the same flag it was written with. Actual file access is
 * delegated to FileTool.
 */
using System;

using UnityEngine;


namespace Core.Utilities
{
    public class OSUtil
    {
        /// <summary>
        /// Shared by every encrypted read and write here; its UTF-8 byte length must be a valid AES
        /// key size for EncryptUtil.
        /// </summary>
        static string EncryptKey = "YOUR_32_BYTE_ENCRYPTION_KEY_HERE"; 

        /// <summary>
        /// 释放未使用资源和内存
        /// </summary>
        public static void ClearMemory()
        {
            System.GC.Collect();
            // UnloadUnusedAssets runs asynchronously and its returned operation is not awaited, so
            // assets may still be loaded when this returns.
            Resources.UnloadUnusedAssets();
        }

        //----------------------------------- Cach -------------------------------------------
        public static bool WriteCachFile(string fileName, string content, bool encrypt = false)
        {
            if (encrypt)
            {
                // Encrypted content is stored as Base64 text, so a later read must pass encrypt as
                // true to get plaintext back.
                content = EncryptUtil.Encrypt(content, EncryptKey);
            }
            // The name is appended to temporaryCachePath, a folder the system may clear;
            // WriteDataFile writes under persistentDataPath instead.
            return FileTool.WriteAllText(UnityEngine.Application.temporaryCachePath + "/" + fileName, content, false);
        }

        public static bool WriteDataFile(string fileName, string content, bool encrypt = false)
        {
            if (encrypt)
            {
                content = EncryptUtil.Encrypt(content, EncryptKey);
            }
            return FileTool.WriteAllText(UnityEngine.Application.persistentDataPath + "/" + fileName, content, false);
        }

        public static string ReadCachFile(string fileName, bool encrypt = false)
        {
            var content = FileTool.ReadAllText(UnityEngine.Application.temporaryCachePath + "/" + fileName);
            // A null read is returned as is, without deciphering.
            if (content != null)
            {
                if (encrypt)
                {
                    content = EncryptUtil.Decipher(content, EncryptKey);
                }
            }
            return content;
        }

        public static string ReadDataFile(string fileName, bool encrypt = false)
        {
            // Same as ReadCachFile but under persistentDataPath, matching WriteDataFile.
            var content = FileTool.ReadAllText(UnityEngine.Application.persistentDataPath + "/" + fileName);
            if (content != null)
            {
                if (encrypt)
                {
                    content = EncryptUtil.Decipher(content, EncryptKey);
                }
            }
            return content;
        }

        public static void DelCachFile(string fileName)
        {
            FileTool.DeleteFile(UnityEngine.Application.temporaryCachePath + "/" + fileName);
        }

        public static void DelDataFile(string fileName)
        {
            FileTool.DeleteFile(UnityEngine.Application.persistentDataPath + "/" + fileName);
        }
    }
}
