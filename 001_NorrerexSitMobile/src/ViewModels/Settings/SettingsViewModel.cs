/*
 * Backs the settings screen, where the user switches between dark and light themes and picks the
 * display language. The theme switch writes the choice to the settings service and applies it at
 * once through the theme helper. Picking a language calls the language service and then rereads
 * the localized resource strings, so the title and section labels are refreshed.
 */
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms.Internals;

namespace Norrerex.Sit.Mobile.ViewModels.Settings
{
    public class SettingsViewModel : BaseViewModel
    {
        private readonly ISettingService _settingService;
        private readonly IThemeHelper _themeHelper;
        private readonly ILanguageService _languageService;

        private bool _isDarkThemeEnabled;
        private IList<string> _languages;
        private string _selectedLanguage;
        private string _title;
        private string _tableSectionTheme;
        private string _tableSectionLanguage;
        private string _darkModeCellText;

        public SettingsViewModel(INavigationService navigationService,
            ISettingService settingService,
            IThemeHelper themeHelper,
            ILanguageService languageService) : base(navigationService)
        {
            _settingService = settingService;
            _themeHelper = themeHelper;
            _languageService = languageService;

            // Goes through the setter, so the saved theme is written back and applied once during
            // construction.
            IsDarkThemeEnabled = settingService.SavedTheme == Theme.Dark;
            UpdateLabels();

            Languages = new List<string>();
            var languages = _languageService.GetSupportedLanguages();
            // Only the values of the supported languages are listed, and SelectedLanguage holds
            // one of these values.
            languages.ForEach(lang => Languages.Add(lang.Value));

            // Written to the field rather than the property, so construction neither calls
            // ChangeLanguage nor refreshes the labels. The saved language is the lookup key into
            // the supported languages.
            _selectedLanguage = languages[_settingService.SavedLanguage];
        }

        public bool IsDarkThemeEnabled
        {
            get => _isDarkThemeEnabled;
            set
            {
                _isDarkThemeEnabled = value;
                _settingService.SavedTheme = _isDarkThemeEnabled ? Theme.Dark : Theme.Light;
                _themeHelper.SetTheme(_settingService.SavedTheme);
                OnPropertyChanged(nameof(IsDarkThemeEnabled));
            }
        }

        public IList<string> Languages
        {
            get => _languages;
            set
            {
                _languages = value;
                OnPropertyChanged(nameof(Languages));
            }
        }

        public string SelectedLanguage
        {
            get => _selectedLanguage;
            set
            {
                // Null and the current value are ignored, so rebinding the picker to the same item
                // does not trigger a language change.
                if (_selectedLanguage == value || value == null) return;
                _selectedLanguage = value;
                OnPropertyChanged(nameof(SelectedLanguage));

                _languageService.ChangeLanguage(_selectedLanguage);
                UpdateLabels();
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string TableSectionTheme
        {
            get => _tableSectionTheme;
            set
            {
                _tableSectionTheme = value;
                OnPropertyChanged(nameof(TableSectionTheme));
            }
        }

        public string TableSectionLanguage
        {
            get => _tableSectionLanguage;
            set
            {
                _tableSectionLanguage = value;
                OnPropertyChanged(nameof(TableSectionLanguage));
            }
        }

        public string DarkModeCellText
        {
            get => _darkModeCellText;
            set
            {
                _darkModeCellText = value;
                OnPropertyChanged(nameof(DarkModeCellText));
            }
        }

        /// <summary>
        /// Rereads the resource strings so the bound labels are refreshed after a language change.
        /// </summary>
        private void UpdateLabels()
        {
            this.Title = AppResources.SettingsTitle;
            this.TableSectionTheme = AppResources.TableSectionTheme;
            this.TableSectionLanguage = AppResources.Language;
            this.DarkModeCellText = AppResources.DarkMode;
        }
    }
}
