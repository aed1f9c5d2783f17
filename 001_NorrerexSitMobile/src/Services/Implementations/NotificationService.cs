/*
 * Keeps one notification profile for this device and posts it to the server's registration URL
 * whenever the language, the user's preferences or the installation ID change. The constructor
 * builds the profile from stored settings with no token and then listens to the language stream.
 * The language and installation-ID paths edit the shared profile in place and resend it.
 * SaveNotificationsPreference replaces the profile.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Notifications;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class NotificationService : INotificationService
    {
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private readonly ILanguageService _languageService;
        private readonly IXamarinEssentials _xamarinEssentials;

        /// <summary>
        /// Shared by every method, and changed in place by the language and installation-ID paths,
        /// so a later post carries all earlier edits.
        /// </summary>
        private NotificationProfile _currentProfile;

        public NotificationService(IXamarinEssentials xamarinEssentials, IServerService serverService, ISettingService settingService, ILanguageService languageService)
        {
            _xamarinEssentials = xamarinEssentials;
            _serverService = serverService;
            _settingService = settingService;
            _languageService = languageService;

            _currentProfile = new NotificationProfile
            {
                OS = _xamarinEssentials.RuntimePlatform,
                OSVersion = _xamarinEssentials.VersionOS,
                ProfilActif = true,
                HeureDebut = _settingService.NotificationsModel.StartTime,
                HeureFin = _settingService.NotificationsModel.EndTime,
                Themes = GetThemes(_settingService.NotificationsModel),
                RegionEtRoutes = _settingService.DictionaryEnabledNotifications,
                Langue = Constantes.Language
            };

            // Each value on the language stream is handed to UpdateNotificationsLanguage, which
            // drops values that match the profile's current language.
            _languageService.Language.Subscribe(async (CultureInfo newLang) =>
            {
                await UpdateNotificationsLanguage(newLang);
            });
        }

        private async Task UpdateNotificationsLanguage(CultureInfo newLang)
        {
            // Only the two-letter code is compared: fr-FR and fr-CA both give fr, so once Langue
            // is fr, moving between them posts nothing.
            if (!newLang.TwoLetterISOLanguageName.Equals(_currentProfile.Langue))
            {
                // Token is null while only the constructor has built the profile, so all three ID
                // fields take the stored installation ID before the first send.
                if (_currentProfile.Token is null)
                {
                    var installationId = _settingService.InstallationId;
                    _currentProfile.Token = installationId;
                    _currentProfile.AppId = installationId;
                    _currentProfile.IdAppareilMobile = installationId;
                }

                _currentProfile.Langue = newLang.TwoLetterISOLanguageName;
                await _serverService.Post<NotificationProfile>(_currentProfile, Constantes.RegisterNotificationUrl, true);
            }
        }

        public async Task SaveNotificationsPreference(NotificationsModel notificationsModel, IDictionary<int, List<int>> dictionaryEnabledNotifications)
        {
            var installationId = _settingService.InstallationId;

            _currentProfile = new NotificationProfile
            {
                OS = _xamarinEssentials.RuntimePlatform,
                Token = installationId,
                AppId = installationId,
                IdAppareilMobile = installationId,
                OSVersion = _xamarinEssentials.VersionOS,
                ProfilActif = true,
                HeureDebut = notificationsModel.StartTime,
                HeureFin = notificationsModel.EndTime,
                Themes = GetThemes(notificationsModel),
                RegionEtRoutes = dictionaryEnabledNotifications,
                Langue = Constantes.Language
            };

            // The post is awaited before the local save, so a throwing post skips
            // notificationsModel.Save even though _currentProfile already holds the new values.
            await _serverService.Post<NotificationProfile>(_currentProfile, Constantes.RegisterNotificationUrl, true);
            notificationsModel.Save(_settingService);
        }

        public async Task SaveCurrentNotificationProfile(string installationId)
        {
            // With no theme enabled, nothing is sent or logged and the profile keeps its old IDs.
            if (_currentProfile.Themes.Any())
            {
                // The old token is read before it is overwritten so the analytics event can report
                // both IDs; it is null if no token was ever set.
                var oldInstallationId = _currentProfile.Token;
                _currentProfile.Token = installationId;
                _currentProfile.AppId = installationId;
                _currentProfile.IdAppareilMobile = installationId;

                await _serverService.Post<NotificationProfile>(_currentProfile, Constantes.RegisterNotificationUrl, true);

                Analytics.TrackEvent(EventsConstantes.KeySaveCurrentNotificationProfile, new Dictionary<string, string>
                {
                    { EventsConstantes.KeyCurrentNotificationProfile, installationId.ToString() },
                    { EventsConstantes.KeyOldNotificationProfile, oldInstallationId }
                });
            }
        }

        /// <summary>
        /// Turns the three enabled flags into single-letter theme codes in a fixed order; with all
        /// flags off the list is empty. Example: general and warnings on gives ["m", "A"].
        /// </summary>
        private IEnumerable<string> GetThemes(NotificationsModel notificationsModel)
        {
            var themes = new List<string>();

            if (notificationsModel.IsGeneralNotifcationsEnabled)
            {
                themes.Add("m");
            }

            if (notificationsModel.IsRoadworksNotifcationsEnabled)
            {
                themes.Add("t");
            }

            if (notificationsModel.IsWarningsNotifcationsEnabled)
            {
                themes.Add("A");
            }

            return themes;
        }
    }
}
