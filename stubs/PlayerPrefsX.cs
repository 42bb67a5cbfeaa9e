// Replacement for the PlayerPrefsX add-on script (not in this project): bools kept as 1 or 0 in
// PlayerPrefs under the same key.
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }

    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name) == 1;
    }

    // The default when the key is absent.
    public static bool GetBool(string name, bool defaultValue)
    {
        return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue;
    }
}
