// Replacement for ZPlayerPrefs, an encrypted PlayerPrefs (outside code no registry serves), with the
// members the scripts call. Values are kept in PlayerPrefs, AES-encrypted with a key made from the
// password and salt (PBKDF2), under a key name derived from the name.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    static byte[] key = MakeKey("", "");

    public static void Initialize(string password, string salt)
    {
        key = MakeKey(password, salt);
    }

    static byte[] MakeKey(string password, string salt)
    {
        return Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), 10000, HashAlgorithmName.SHA256, 32);
    }

    public static int GetInt(string name)
    {
        string value = Get(name);
        return value == null ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
    }

    public static void SetInt(string name, int value)
    {
        Set(name, value.ToString(CultureInfo.InvariantCulture));
    }

    public static float GetFloat(string name)
    {
        string value = Get(name);
        return value == null ? 0f : float.Parse(value, CultureInfo.InvariantCulture);
    }

    public static void SetFloat(string name, float value)
    {
        Set(name, value.ToString("R", CultureInfo.InvariantCulture));
    }

    static string KeyName(string name)
    {
        return Convert.ToBase64String(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(name)));
    }

    static void Set(string name, string value)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            byte[] sealedValue = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
            PlayerPrefs.SetString(KeyName(name), Convert.ToBase64String(aes.IV) + ":" + Convert.ToBase64String(sealedValue));
        }
    }

    static string Get(string name)
    {
        string stored = PlayerPrefs.GetString(KeyName(name));
        if (stored == "")
        {
            return null;
        }
        string[] parts = stored.Split(':');
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(parts[1]), Convert.FromBase64String(parts[0])));
        }
    }
}
