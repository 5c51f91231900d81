// Stand-in for Windows.Storage.AccessCache (UWP): the FutureAccessList, folders remembered by token
// in LocalState/futureaccesslist.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Windows.Storage.AccessCache
{
    public static class StorageApplicationPermissions
    {
        /// <summary>
        /// The folders the app may open again later, by token.
        /// </summary>
        public static StorageItemAccessList FutureAccessList { get; } = new StorageItemAccessList();
    }

    public sealed class StorageItemAccessList
    {
        static string FilePath => Path.Combine(ApplicationData.Current.LocalFolder.Path, "futureaccesslist.json");

        static Dictionary<string, string> Load() => File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();

        /// <summary>
        /// Remembers the folder under the token, replacing what it held.
        /// </summary>
        public void AddOrReplace(string token, StorageFolder folder)
        {
            lock (this)
            {
                var items = Load();
                items[token] = folder.Path;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(items));
            }
        }

        /// <summary>
        /// The folder remembered under the token; throws when there is none or it is gone.
        /// </summary>
        public Task<StorageFolder> GetFolderAsync(string token)
        {
            string path;
            lock (this)
            {
                if (!Load().TryGetValue(token, out path))
                    throw new ArgumentException("No item is remembered under the token " + token, nameof(token));
            }
            if (!Directory.Exists(path))
                throw new FileNotFoundException("The remembered folder is gone: " + path);
            return Task.FromResult(new StorageFolder(path));
        }
    }
}
