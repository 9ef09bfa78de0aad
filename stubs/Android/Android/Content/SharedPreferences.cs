// Stand-in for Android's SharedPreferences: one XML file per preference name under <DataDirectory>/shared_prefs/,
// in the platform's own file format, so values last across starts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
    }

    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> _open = new Dictionary<string, SharedPreferences>();
        private readonly Dictionary<string, object> _map = new Dictionary<string, object>();
        private readonly string _path;

        private SharedPreferences(string path)
        {
            _path = path;
            if (File.Exists(path))
                Load();
        }

        internal static SharedPreferences Get(string name)
        {
            lock (_open)
            {
                var path = Path.Combine(AndroidPlatform.FolderOf("shared_prefs"), name + ".xml");
                if (!_open.TryGetValue(path, out var preferences))
                    _open[path] = preferences = new SharedPreferences(path);
                return preferences;
            }
        }

        internal static void Forget()
        {
            lock (_open)
                _open.Clear();
        }

        private void Load()
        {
            // Only string, boolean and int entries are read. Long, float and set entries, which
            // Android also writes, are skipped here, and the next Save leaves them out of the
            // file.
            foreach (var element in XDocument.Load(_path).Root.Elements())
            {
                var key = (string)element.Attribute("name");
                var value = (string)element.Attribute("value");
                switch (element.Name.LocalName)
                {
                    case "string": _map[key] = element.Value; break;
                    case "boolean": _map[key] = bool.Parse(value); break;
                    case "int": _map[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
                }
            }
        }

        private void Save()
        {
            var root = new XElement("map");
            foreach (var pair in _map)
            {
                var name = new XAttribute("name", pair.Key);
                switch (pair.Value)
                {
                    case string s: root.Add(new XElement("string", name, s)); break;
                    case bool b: root.Add(new XElement("boolean", name, new XAttribute("value", b ? "true" : "false"))); break;
                    case int i: root.Add(new XElement("int", name, new XAttribute("value", i))); break;
                }
            }
            var temp = _path + ".tmp";
            using (var writer = System.Xml.XmlWriter.Create(temp, new System.Xml.XmlWriterSettings { Indent = true, Encoding = new System.Text.UTF8Encoding(false) }))
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(writer);
            File.Move(temp, _path, true);
        }

        public IDictionary<string, object> All
        {
            get { lock (_map) return new Dictionary<string, object>(_map); }
        }

        public bool Contains(string key)
        {
            lock (_map) return _map.ContainsKey(key);
        }

        private T Read<T>(string key, T defValue)
        {
            lock (_map)
            {
                if (!_map.TryGetValue(key, out var value))
                    return defValue;
                if (value is T typed)
                    return typed;
                // Android throws a ClassCastException here instead.
                throw new InvalidCastException("Preference " + key + " is not a " + typeof(T).Name);
            }
        }

        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            private readonly HashSet<string> _removed = new HashSet<string>();
            private bool _clear;

            public Editor(SharedPreferences owner) { _owner = owner; }

            private ISharedPreferencesEditor Put(string key, object value)
            {
                if (value == null)
                    return Remove(key);
                _changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor Clear()
            {
                _clear = true;
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                _removed.Add(key);
                _changes.Remove(key);
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            public bool Commit()
            {
                lock (_owner._map)
                {
                    if (_clear)
                        _owner._map.Clear();
                    foreach (var key in _removed)
                        _owner._map.Remove(key);
                    foreach (var pair in _changes)
                        _owner._map[pair.Key] = pair.Value;
                    _owner.Save();
                }
                // This always gives true here. An I/O failure in Save throws instead of giving
                // false as Android's commit does.
                return true;
            }

            /// <summary>
            /// This writes at once on the calling thread, where Android's apply writes to disk in
            /// the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}
