/*
 * Reads and writes integers through PlayerPrefs; each SetInt calls Save at once, so the value is
 * written out before SetInt returns.
 */
using UnityEngine;

namespace Core
{
    /// <summary>
    /// Values kept across runs (PlayerPrefs).
    /// </summary>
    public static class Util
    {
        public static int GetInt(string key, int defaultValue)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }
    }
}
