/*
 * Provides static string helpers: Base64 round-tripping of UTF-8 text, MD5 digests of strings or a
 * file as hex, and symmetric encryption with a caller-supplied key. Encode and Decode are an
 * inverse pair, and so are Encrypt and Decipher, which share the same Rijndael settings. The MD5
 * helpers differ only in hex case and in how they build the string. No state is kept between
 * calls.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Core.Utilities
{
    public class EncryptUtil
    {
        // 编码
        public static string Encode(string message)
        {
            // Only Base64 encoding, not encryption; Decode reverses it exactly.
            byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(message);
            return Convert.ToBase64String(bytes);
        }

        // 解码
        public static string Decode(string message)
        {
            // Throws FormatException if the input is not valid Base64.
            byte[] bytes = Convert.FromBase64String(message);
            return Encoding.GetEncoding("utf-8").GetString(bytes);
        }

        //------- MD5 -------------- 
        public static string HashToMD5Hex(string sourceStr)
        {
            var bytes = Encoding.UTF8.GetBytes(sourceStr);
            using (var md5 = new MD5CryptoServiceProvider())
            {
                var result = md5.ComputeHash(bytes);
                var builder = new StringBuilder();
                for (var i = 0; i < result.Length; i++)
                {
                    // Lowercase two-digit hex per byte, giving 32 characters for the 16-byte
                    // digest.
                    builder.Append(result[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// 计算输入字符串的MD5值 
        /// </summary>
        /// <param name="input">输入字符串</param> 
        /// <returns>返回MD5字符串</returns> 
        public static string Md5Sum(string input)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // Uppercase, so its output differs in case from HashToMD5Hex for the same input.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        ///  md5加密
        /// </summary>
        /// <param name="source">明文</param> 
        public static String md5(string source)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] sor = System.Text.Encoding.UTF8.GetBytes(source);
            byte[] result = md5.ComputeHash(sor, 0, sor.Length);
            md5.Clear();
            string destString = "";
            for (int i = 0; i < result.Length; i++)
            {
                // ToString with base 16 drops leading zeros and PadLeft restores them: byte 10
                // becomes "a", then "0a".
                destString = destString + System.Convert.ToString(result[i], 16).PadLeft(2, '0');
             }
            destString = destString.PadLeft(32, '0');
            return destString;
           }

        /// <summary>
        /// 取文件的MD5值
        /// </summary>
        /// <param name="file">文件的绝对路径</param>
        public static string GetfileMD5(string file)
        {
            try
            {

                // The file must exist; any failure here or in hashing is rethrown as a plain
                // Exception carrying only the original message.
                FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                var md5 = new MD5CryptoServiceProvider().ComputeHash(fileStream);
                fileStream.Close();
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception("GetfileMD5() fail:" + ex.Message);
            }
        }
        // ---- 加解密 -----
        public static string Encrypt(string content, string k)
        {
            // The key bytes are the UTF-8 encoding of k, so k must encode to 16, 24 or 32 bytes or
            // assigning Key throws.
            var Key = System.Text.UTF8Encoding.UTF8.GetBytes(k);
            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = Key;
            // ECB uses no IV, so Decipher can reverse this with the key alone.
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rm.CreateEncryptor();
            byte[] content_BTS = UTF8Encoding.UTF8.GetBytes(content);
            // PKCS7 pads to the 16-byte block: 5 input bytes become 16 cipher bytes, then 24
            // Base64 characters.
            byte[] encrypt_BTS = cTransform.TransformFinalBlock(content_BTS, 0, content_BTS.Length);
            return Convert.ToBase64String(encrypt_BTS, 0, encrypt_BTS.Length);
        }

        public static string Decipher(string content, string k)
        {
            var Key = System.Text.UTF8Encoding.UTF8.GetBytes(k);
            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = Key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rm.CreateDecryptor();
            byte[] encrypt_BTS = Convert.FromBase64String(content);
            // Settings must match Encrypt; a wrong key or altered input can make the padding check
            // throw.
            byte[] decryp_BTS = cTransform.TransformFinalBlock(encrypt_BTS, 0, encrypt_BTS.Length);
            return UTF8Encoding.UTF8.GetString(decryp_BTS);
        }
    }
}
