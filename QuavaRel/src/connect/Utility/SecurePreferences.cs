using System;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace connect.Utility
{
    /// <summary>
    /// A named preference file whose values, and keys when encryptKeys is set, are stored
    /// AES-encrypted under a key made from secureKey.
    /// </summary>
    public class SecurePreferences
    {
        private readonly ISharedPreferences _preferences;
        private readonly bool _encryptKeys;
        private readonly byte[] _key;
        private readonly byte[] _iv;

        public SecurePreferences(Context context, string preferenceName, string secureKey, bool encryptKeys)
        {
            _preferences = context.GetSharedPreferences(preferenceName, FileCreationMode.Private);
            _encryptKeys = encryptKeys;
            var secret = Encoding.UTF8.GetBytes(secureKey);
            _key = SHA256.HashData(secret);
            // A fixed IV per secret keeps encrypted keys stable, so they can be looked up.
            _iv = MD5.HashData(secret);
        }

        public void Put(string key, string value)
        {
            var editor = _preferences.Edit();
            if (value == null)
                editor.Remove(ToKey(key));
            else
                editor.PutString(ToKey(key), Encrypt(value));
            editor.Commit();
        }

        /// <summary>
        /// Null when the key is absent or was written with another secret.
        /// </summary>
        public string GetString(string key)
        {
            var value = _preferences.GetString(ToKey(key), null);
            if (value == null)
                return null;
            try
            {
                return Decrypt(value);
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException)
            {
                return null;
            }
        }

        private string ToKey(string key)
        {
            return _encryptKeys ? Encrypt(key) : key;
        }

        private string Encrypt(string text)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _key;
                return System.Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), _iv));
            }
        }

        private string Decrypt(string text)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _key;
                return Encoding.UTF8.GetString(aes.DecryptCbc(System.Convert.FromBase64String(text), _iv));
            }
        }
    }
}
