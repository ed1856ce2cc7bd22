using System;

/// <summary>
/// The resource and string cipher. It is not available in this build: every call refuses.
/// </summary>
public static class XXTea
{
    public static byte[] EncryptXor(byte[] data, byte[] key)
    {
        throw new NotSupportedException("XXTea is not available");
    }

    public static byte[] Decrypt(byte[] data, byte[] key)
    {
        throw new NotSupportedException("XXTea is not available");
    }

    public static string DecryptXor(string data, string key)
    {
        throw new NotSupportedException("XXTea is not available");
    }
}
