/*
 * Passes error and warning messages to Unity's log, and hashes a string's UTF-8 bytes with MD5
 * into 32 uppercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Small helpers: log lines and MD5.
/// </summary>
public static class Utilities
{
    public static void DebugLogError(object msg)
    {
        Debug.LogError(msg);
    }

    public static void DebugLogWarning(object msg)
    {
        Debug.LogWarning(msg);
    }

    //MD5，大写十六进制
    public static string MD5Str(string str)
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
        {
            // X2 pads each byte to two digits, so 0x0A becomes "0A".
            sb.Append(b.ToString("X2"));
        }
        return sb.ToString();
    }
}
