using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Advantech.WinCtlLib {
    /// <summary>
    /// Registry storage and the registration key check used by the dialog and the demo control.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Stores a string value, creating the key as needed.
        /// </summary>
        /// <param name="registryPath">The full key path, hive first.</param>
        /// <param name="registryKey">The value name.</param>
        /// <param name="value">The value.</param>
        /// <returns><c>false</c> if the write failed (unknown hive, no rights).</returns>
        public static bool SetRegistryKey(string registryPath, string registryKey, string value) {
            try {
                Registry.SetValue(registryPath, registryKey, value);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Reads a string value; <paramref name="value"/> is "" if it is missing or unreadable.
        /// </summary>
        /// <param name="registryPath">The full key path, hive first.</param>
        /// <param name="registryKey">The value name.</param>
        /// <param name="value">The stored value.</param>
        /// <returns>Whether a value was found.</returns>
        public static bool GetRegistryKey(string registryPath, string registryKey, out string value) {
            object stored = null;
            try {
                stored = Registry.GetValue(registryPath, registryKey, null);
            }
            catch (Exception) {
            }
            value = (stored == null) ? "" : stored.ToString();
            return (stored != null);
        }

        /// <summary>
        /// Checks a registration key without a phrase.
        /// </summary>
        public static bool IsValidKey(string key, out byte[] md5) {
            return IsValidKey("", key, out md5);
        }

        /// <summary>
        /// Checks a 16-character registration key: its last 4 characters are the first two bytes,
        /// in upper-case hex, of the MD5 digest of the phrase followed by its first 12 characters.
        /// </summary>
        /// <param name="phrase">The product phrase.</param>
        /// <param name="key">The key.</param>
        /// <param name="md5">The digest; null for a key of the wrong length.</param>
        public static bool IsValidKey(string phrase, string key, out byte[] md5) {
            md5 = null;
            if (key.Length != 16)
                return false;

            using (MD5 hash = MD5.Create())
                md5 = hash.ComputeHash(Encoding.UTF8.GetBytes(phrase + key.Substring(0, 12)));
            return key.Substring(12) == md5[0].ToString("X2") + md5[1].ToString("X2");
        }
    }
}
