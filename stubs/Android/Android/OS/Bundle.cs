// Stand-in for Android.OS.Bundle: typed key/value pairs with Android's defaults for missing keys.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle() { }

        public Bundle(Bundle other)
        {
            if (other != null)
                PutAll(other);
        }

        /// <summary>
        /// A copy, unlike Android's keySet, which is backed by the bundle.
        /// </summary>
        public ICollection<string> KeySet() => new List<string>(_values.Keys);

        public bool ContainsKey(string key) => _values.ContainsKey(key);

        public void PutAll(Bundle other)
        {
            foreach (var pair in other._values)
                _values[pair.Key] = pair.Value;
        }

        /// <summary>
        /// Null keys throw here; Android's Bundle accepts them.
        /// </summary>
        internal void Put(string key, object value) => _values[key] = value;

        /// <summary>The raw value of a key, or null (what Android's Bundle.get gives).</summary>
        public object Get(string key) => _values.TryGetValue(key, out var value) ? value : null;

        private T Read<T>(string key, T defaultValue)
        {
            return key != null && _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
        }

        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);

        public string GetString(string key) => Read<string>(key, null);
        public int GetInt(string key) => Read(key, 0);
        public int GetInt(string key, int defaultValue) => Read(key, defaultValue);
        public bool GetBoolean(string key) => Read(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Read(key, defaultValue);
    }
}
