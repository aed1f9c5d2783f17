// Stand-in for the Xam.Plugins.Settings package (not served by NuGet here): CrossSettings.Current
// is a working key/value store kept in one JSON file,
// <LocalApplicationData>/Plugin.Settings/settings.json, as { fileName: { key: value } }
// (the default store is named ""). The file is read on every get and written on every save,
// so deleting it resets the settings.
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        private static readonly ISettings Settings = new SettingsImplementation();

        public static ISettings Current => Settings;
    }

    internal class SettingsImplementation : ISettings
    {
        private static readonly object Gate = new object();

        // Read on every call, so the file follows the environment (HOME).
        private static string FilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                "Plugin.Settings", "settings.json");

        public T GetValueOrDefault<T>(string key, T defaultValue, string fileName = null)
        {
            lock (Gate)
            {
                var store = Load()[fileName ?? ""] as JObject;
                var token = store?[key];
                if (token == null)
                    return defaultValue;
                // DateTimes are kept as round-trip strings, so their Kind comes back as saved.
                if (typeof(T) == typeof(DateTime))
                    return (T)(object)DateTime.Parse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                return token.ToObject<T>();
            }
        }

        public void AddOrUpdateValue<T>(string key, T value, string fileName = null)
        {
            lock (Gate)
            {
                var all = Load();
                var name = fileName ?? "";
                if (!(all[name] is JObject store))
                    all[name] = store = new JObject();
                store[key] = value is DateTime date
                    ? new JValue(date.ToString("o", CultureInfo.InvariantCulture))
                    : value == null ? JValue.CreateNull() : JToken.FromObject(value);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, all.ToString(Formatting.Indented));
            }
        }

        // Dates are not parsed on load: a string value is returned exactly as it was saved.
        private static JObject Load()
        {
            if (!File.Exists(FilePath))
                return new JObject();
            using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(FilePath))) { DateParseHandling = DateParseHandling.None })
                return JObject.Load(reader);
        }
    }
}
