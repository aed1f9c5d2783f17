using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Helpers
{
    public interface IThemeHelper
    {
        #region Methods

        /// <summary>
        /// Reads a theme resource by key and returns it as T.
        /// </summary>
        T GetValue<T>(string key);
        void SetDefaultTheme();
        void SetTheme(Theme theme);

        #endregion
    }

    /// <summary>
    /// The themes SetTheme can apply.
    /// </summary>
    public enum Theme
    {
        Light,
        Dark
    }
}
