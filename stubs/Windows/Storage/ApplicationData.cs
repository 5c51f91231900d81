// Stand-in for Windows.Storage.ApplicationData (UWP): the app's LocalState folder, a real folder
// (env VALNETRO_LOCALSTATE, else <LocalApplicationData>/<package identity name>), and its local
// settings, kept in LocalState/settings.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Windows.Storage
{
    public sealed class ApplicationData
    {
        /// <summary>
        /// The app's data; its LocalState folder is created when missing.
        /// </summary>
        public static ApplicationData Current { get; } = new ApplicationData();

        ApplicationData()
        {
            var path = Environment.GetEnvironmentVariable("VALNETRO_LOCALSTATE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                    ApplicationModel.Package.Current.Id.Name);
            Directory.CreateDirectory(path);
            LocalFolder = new StorageFolder(Path.GetFullPath(path));
            LocalSettings = new ApplicationDataContainer(Path.Combine(LocalFolder.Path, "settings.json"));
        }

        /// <summary>
        /// The LocalState folder.
        /// </summary>
        public StorageFolder LocalFolder { get; }

        /// <summary>
        /// The local settings, kept in LocalState.
        /// </summary>
        public ApplicationDataContainer LocalSettings { get; }
    }

    public sealed class ApplicationDataContainer
    {
        internal ApplicationDataContainer(string file)
        {
            Values = new ApplicationDataContainerSettings(file);
        }

        /// <summary>
        /// The stored values by key.
        /// </summary>
        public ApplicationDataContainerSettings Values { get; }
    }

    /// <summary>
    /// Settings values (strings, numbers, bools) written through to a JSON file on each change.
    /// </summary>
    public sealed class ApplicationDataContainerSettings
    {
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal ApplicationDataContainerSettings(string file)
        {
            this.file = file;
            if (!File.Exists(file))
                return;
            foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
                values[pair.Key] = pair.Value.ValueKind switch
                {
                    JsonValueKind.String => pair.Value.GetString(),
                    JsonValueKind.True => true,
                    JsonValueKind.False => false,
                    JsonValueKind.Number => pair.Value.GetDouble(),
                    _ => pair.Value.GetRawText(),
                };
        }

        /// <summary>
        /// True when a value is stored under the key.
        /// </summary>
        public bool ContainsKey(string key)
        {
            lock (values)
                return values.ContainsKey(key);
        }

        /// <summary>
        /// The value stored under the key; setting it saves the settings file.
        /// </summary>
        public object this[string key]
        {
            get
            {
                lock (values)
                    return values.TryGetValue(key, out var value) ? value : null;
            }
            set
            {
                lock (values)
                {
                    values[key] = value;
                    File.WriteAllText(file + ".tmp", JsonSerializer.Serialize(values, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
                    File.Move(file + ".tmp", file, true);
                }
            }
        }
    }
}
