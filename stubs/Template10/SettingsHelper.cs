// Stand-in for Template10.Services.SettingsService (Template10): typed settings over
// ApplicationData.Current.LocalSettings.Values, each value kept as JSON text.
using System.Text.Json;
using Windows.Storage;

namespace Template10.Services.SettingsService
{
    public interface ISettingsHelper
    {
        T Read<T>(string key, T otherwise);
        void Write<T>(string key, T value);
    }

    public class SettingsHelper : ISettingsHelper
    {
        /// <summary>
        /// The value stored under the key, or otherwise when none is stored or it does not read as T.
        /// </summary>
        public T Read<T>(string key, T otherwise)
        {
            var values = ApplicationData.Current.LocalSettings.Values;
            try
            {
                return values.ContainsKey(key) && values[key] is string json ? JsonSerializer.Deserialize<T>(json) : otherwise;
            }
            catch (JsonException)
            {
                return otherwise;
            }
        }

        /// <summary>
        /// Stores the value under the key.
        /// </summary>
        public void Write<T>(string key, T value)
        {
            ApplicationData.Current.LocalSettings.Values[key] = JsonSerializer.Serialize(value);
        }
    }
}
