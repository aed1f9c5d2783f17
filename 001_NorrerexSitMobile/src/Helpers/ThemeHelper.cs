/*
 * Switches the app's look by replacing all merged resource dictionaries with a single light or
 * dark theme dictionary. It reads theme values back by key from the first merged dictionary.
 * SetDefaultTheme applies the theme saved in settings.
 */
using Norrerex.Sit.Mobile.Assets.Themes;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Helpers
{
    public class ThemeHelper : IThemeHelper
    {
        private readonly ISettingService _settingService;

        public ThemeHelper(ISettingService settingService)
        {
            _settingService = settingService;
        }

        public T GetValue<T>(string key)
        {
            // Reads only the first merged dictionary, which SetTheme leaves as the sole one; the
            // cast throws if the stored value is not a T.
            return (T)Application.Current.Resources.MergedDictionaries.FirstOrDefault()[key];
        }

        public void SetDefaultTheme()
        {
            SetTheme(_settingService.SavedTheme);
        }

        public void SetTheme(Theme theme)
        {
            var dictionaries = Application.Current.Resources.MergedDictionaries;
            dictionaries?.Clear();

            if (theme is Theme.Dark)
            {
                dictionaries?.Add(new DarkTheme());
            }
            else
            {
                dictionaries?.Add(new LightTheme());
            }
        }
    }

    public interface IThemeHelper
    {
        #region Methods

        T GetValue<T>(string key);
        void SetDefaultTheme();
        void SetTheme(Theme theme);

        #endregion
    }

    public enum Theme
    {
        Light,
        Dark
    }
}
