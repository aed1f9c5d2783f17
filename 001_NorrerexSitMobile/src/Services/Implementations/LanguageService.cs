/*
 * Keeps the app's current culture. It starts from the saved setting, and a change by display name
 * saves the culture, switches resource lookup to it and pushes it to every subscriber of the
 * Language subject.
 */
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Resources;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Subjects;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class LanguageService : ILanguageService
    {
        private readonly ISettingService _settingService;

        private readonly IDictionary<CultureInfo, string> _supportedLanguages = new Dictionary<CultureInfo, string>()
        {
            {Constantes.EnglishCultureInfo, "English (Canada)"},
            {Constantes.FrenchCultureInfo, "Français (Canada)"}
        };

        public LanguageService(ISettingService settingService)
        {
            _settingService = settingService;

            // A BehaviorSubject replays the saved culture to each new subscriber, so views get the
            // language at once.
            Language = new BehaviorSubject<CultureInfo>(_settingService.SavedLanguage);
        }

        public BehaviorSubject<CultureInfo> Language { get; }

        public void ChangeLanguage(string displayName)
        {
            // First throws if no entry has this exact display name; for example, "English" alone
            // does not match "English (Canada)".
            var culture = _supportedLanguages.First(x => x.Value == displayName).Key;

            _settingService.SavedLanguage = culture;
            ResourceManagerHelper.Instance.SetCulture(culture);
            Language.OnNext(culture);
        }

        public IDictionary<CultureInfo, string> GetSupportedLanguages()
        {
            return _supportedLanguages;
        }
    }
}
