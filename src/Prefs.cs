using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Typed wrapper around EncryptedPlayerPrefs, keyed by the PrefsKeys enum name.
/// </summary>
public class Prefs {

    private static Dictionary<int, int> unitShowed = null;
    private static Dictionary<int, int> skillShowed;

    public static bool init = false;

    public static void Initialize()
    {
        // Runs only once; later calls keep the existing dictionaries and keys.
        if (!init) {
            // The first key slot is set here and the rest are left null.
            EncryptedPlayerPrefs.keys = new string[5] { "YOUR_PREFS_KEY", null, null, null, null };
            Prefs.unitShowed = new Dictionary<int, int>();
            Prefs.skillShowed = new Dictionary<int, int>();
            Prefs.init = true;
        }
    }

    /// <summary>
    /// Gets int value for specified key.
    /// </summary>
    public static int GetInt(PrefsKeys key, int defaultValue = 0)
    {
        // The key is the enum's name, so renaming an enum member loses the stored value.
        return EncryptedPlayerPrefs.GetInt(key.ToString(), defaultValue);
    }

    /// <summary>
    /// Gets string value for specified key
    /// </summary>
    public static string GetString(PrefsKeys key, string defaultValue = "")
    {
        return EncryptedPlayerPrefs.GetString(key.ToString(), defaultValue);
    }

    /// <summary>
    /// Gets float value for specified key
    /// </summary>
    public static float GetFloat(PrefsKeys key, float defaultValue = .0f)
    {
        return EncryptedPlayerPrefs.GetFloat(key.ToString(), defaultValue);
    }

    /// <summary>
    /// Gets bool value for specified key
    /// </summary>
    public static bool GetBoolean(PrefsKeys key, bool defaultValue = false)
    {
        // Booleans are stored as the strings "True" and "False".
        string val = EncryptedPlayerPrefs.GetString(key.ToString());
        if (val.Length > 0)
            return bool.Parse(val);
        else
        {           
            // A missing value is written back as the default, so the next read finds it.
            EncryptedPlayerPrefs.SetString(key.ToString(), defaultValue.ToString());
            return defaultValue;
        }
    }

    /// <summary>
    /// Save int value for specified key
    /// </summary>
    public static void SetInt(PrefsKeys key, int value)
    {
        EncryptedPlayerPrefs.SetInt(key.ToString(), value);
    }

    /// <summary>
    /// Save string value for specified key
    /// </summary>
    public static void SetString(PrefsKeys key, string value)
    {
        EncryptedPlayerPrefs.SetString(key.ToString(), value);
    }

    /// <summary>
    /// Save float value for specified key
    /// </summary>
    public static void SetFloat(PrefsKeys key, float value)
    {
        EncryptedPlayerPrefs.SetFloat(key.ToString(), value);
    }

    /// <summary>
    /// Save bool value for specified key
    /// </summary>
    public static void SetBoolean(PrefsKeys key, bool value)
    {
        EncryptedPlayerPrefs.SetString(key.ToString(), value.ToString());
    }

    public static void Delete(PrefsKeys key)
    {
        EncryptedPlayerPrefs.DeleteKey(key.ToString());
    }

    public static int GetClientDataVersion(PrefsKeys key)
    {
        // A value that was never stored reads as version 0.
        return EncryptedPlayerPrefs.GetInt(key.ToString(), 0);
    }

    public static void SetClientDataVersion(PrefsKeys key, int version)
    {
        EncryptedPlayerPrefs.SetInt(key.ToString(), version);
    }
}
