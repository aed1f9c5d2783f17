/*
 * Saves notification preferences and the current notification profile asynchronously.
 */
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.ViewModels.Notifications;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface INotificationService
    {
        #region Methods

        /// <summary>
        /// Enabled notifications use an int-to-int-list dictionary, the same shape the setting
        /// services expose.
        /// </summary>
        Task SaveNotificationsPreference(NotificationsModel notificationModel, IDictionary<int, List<int>> dictionaryEnabledNotifications);
        /// <summary>
        /// Takes an installation id string, which ISettingService exposes as InstallationId.
        /// </summary>
        Task SaveCurrentNotificationProfile(string installationId);

        #endregion
    }
}
