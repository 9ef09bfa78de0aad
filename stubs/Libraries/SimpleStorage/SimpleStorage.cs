// Stand-in for PerpetualEngine.Storage.SimpleStorage (NuGet PerpetualEngine.SimpleStorage): key/value groups kept as JSON text in the app's data folder.
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Newtonsoft.Json;

namespace PerpetualEngine.Storage
{
    /// <summary>
    /// Keeps each group as one JSON file of keys to JSON text in the app data folder; each Put or
    /// Delete rewrites the whole file under one lock shared by all groups, ignoring SetContext.
    /// </summary>
    public class SimpleStorage
    {
        private static readonly object Sync = new object();
        private readonly string _file;

        private SimpleStorage(string groupName)
        {
            _file = Path.Combine(Android.App.Application.DataDirectory, "SimpleStorage", groupName + ".json");
        }

        public static Context Context { get; private set; }

        public static void SetContext(Context context)
        {
            Context = context;
        }

        public static SimpleStorage EditGroup(string groupName)
        {
            return new SimpleStorage(groupName);
        }

        public void Put<T>(string key, T value)
        {
            lock (Sync)
            {
                var values = Load();
                values[key] = JsonConvert.SerializeObject(value);
                Save(values);
            }
        }

        public T Get<T>(string key)
        {
            lock (Sync)
            {
                return Load().TryGetValue(key, out var text) ? JsonConvert.DeserializeObject<T>(text) : default(T);
            }
        }

        public void Delete(string key)
        {
            lock (Sync)
            {
                var values = Load();
                if (values.Remove(key))
                    Save(values);
            }
        }

        private Dictionary<string, string> Load()
        {
            return File.Exists(_file)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(_file)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        private void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            var temp = _file + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(values, Formatting.Indented));
            File.Move(temp, _file, true);
        }
    }
}
