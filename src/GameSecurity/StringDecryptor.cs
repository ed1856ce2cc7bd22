/*
 * Decodes a Base64 string, XORs each byte with Key (repeating every eight bytes), and reads the
 * result as UTF-8. Null or empty input is returned unchanged.
 */
using System;
using System.Text;

namespace GameSecurity
{
    public static class StringDecryptor
    {
        private static readonly byte[] Key = {0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00};

        public static string D(string encryptedBase64)
        {
            if (string.IsNullOrEmpty(encryptedBase64)) return encryptedBase64;
            byte[] bytes = Convert.FromBase64String(encryptedBase64);
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] ^= Key[i % Key.Length];
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
