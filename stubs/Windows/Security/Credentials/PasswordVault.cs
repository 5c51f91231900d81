// Stand-in for Windows.Security.Credentials (UWP): the credential locker, kept in
// LocalState/passwordvault.json (plain text, this machine has no locker); FindAllByResource and
// Retrieve throw when nothing matches, as on Windows.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using Windows.Storage;

namespace Windows.Security.Credentials
{
    public sealed class PasswordCredential
    {
        string storedPassword;

        public PasswordCredential(string resource, string userName, string password)
        {
            Resource = resource;
            UserName = userName;
            Password = storedPassword = password;
        }

        public string Resource { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Empty on credentials the vault hands out until RetrievePassword fills it.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Fills Password from the vault.
        /// </summary>
        public void RetrievePassword()
        {
            Password = storedPassword;
        }

        internal static PasswordCredential FromVault(string[] entry) =>
            new PasswordCredential(entry[0], entry[1], entry[2]) { Password = string.Empty };
    }

    public sealed class PasswordVault
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(ApplicationData.Current.LocalFolder.Path, "passwordvault.json");

        /// <summary>
        /// The stored entries as resource, user name, password.
        /// </summary>
        static List<string[]> Load() => File.Exists(FilePath)
            ? JsonSerializer.Deserialize<List<string[]>>(File.ReadAllText(FilePath))
            : new List<string[]>();

        static void Save(List<string[]> entries) => File.WriteAllText(FilePath, JsonSerializer.Serialize(entries));

        static COMException NotFound() => new COMException("Element not found.", unchecked((int)0x80070490));

        /// <summary>
        /// Stores the credential, replacing one with the same resource and user name.
        /// </summary>
        public void Add(PasswordCredential credential)
        {
            lock (gate)
            {
                var entries = Load();
                entries.RemoveAll(e => e[0] == credential.Resource && e[1] == credential.UserName);
                entries.Add(new[] { credential.Resource, credential.UserName, credential.Password });
                Save(entries);
            }
        }

        /// <summary>
        /// Removes the credential with its resource and user name; throws when there is none.
        /// </summary>
        public void Remove(PasswordCredential credential)
        {
            lock (gate)
            {
                var entries = Load();
                if (entries.RemoveAll(e => e[0] == credential.Resource && e[1] == credential.UserName) == 0)
                    throw NotFound();
                Save(entries);
            }
        }

        /// <summary>
        /// The credentials of the resource, passwords not filled; throws when there are none.
        /// </summary>
        public IReadOnlyList<PasswordCredential> FindAllByResource(string resource)
        {
            lock (gate)
            {
                var found = Load().Where(e => e[0] == resource).Select(PasswordCredential.FromVault).ToList();
                return found.Count > 0 ? found : throw NotFound();
            }
        }

        /// <summary>
        /// The credential of the resource and user name, password filled; throws when there is none.
        /// </summary>
        public PasswordCredential Retrieve(string resource, string userName)
        {
            lock (gate)
            {
                var entry = Load().FirstOrDefault(e => e[0] == resource && e[1] == userName) ?? throw NotFound();
                return new PasswordCredential(entry[0], entry[1], entry[2]);
            }
        }
    }
}
