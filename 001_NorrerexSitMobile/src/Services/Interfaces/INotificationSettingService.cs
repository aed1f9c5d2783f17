/*
 * Holds enabled notifications as a dictionary from int to lists of int, published through a
 * settable BehaviorSubject. Helpers query it by region and route ids, replace it, clear it and
 * save it.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using System.Collections.Generic;
using System.Reactive.Subjects;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface INotificationSettingService
    {
        #region Properties

        BehaviorSubject<IDictionary<int, List<int>>> DictionaryEnabledNotifications { get; set; }

        #endregion

        #region Methods

        void ChangeEnabledNotifications(IDictionary<int, List<int>> enabledNotifications);
        bool HasRoutes();
        bool IsRouteNotificationEnabled(int regionId, int routeId);
        /// <summary>
        /// Receives the ISettingService to write to as an argument instead of holding one.
        /// </summary>
        void Save(ISettingService settingService);
        void SetRouteNotifications(int regionId, NotificationsRoute route);
        void ClearEnabledNotifications();

        #endregion


    }
}
