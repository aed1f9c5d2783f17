// Stand-in for the Xam.Plugins.Settings package (not served by NuGet here): the settings
// contract, with only the members the app calls.
namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        /// <summary>The value saved under key (in the store named fileName), or defaultValue when none is.</summary>
        T GetValueOrDefault<T>(string key, T defaultValue, string fileName = null);

        /// <summary>Saves value under key (in the store named fileName).</summary>
        void AddOrUpdateValue<T>(string key, T value, string fileName = null);
    }
}
