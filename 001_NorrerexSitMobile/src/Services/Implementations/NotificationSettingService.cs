/*
 * Holds the user's route notification choices as a map from region ID to enabled route IDs and
 * publishes it through a BehaviorSubject, so each subscriber gets the current map when it
 * subscribes and on each push. Route toggles edit the held map in place without notifying anyone.
 * Save and ClearEnabledNotifications push the same instance again, and ChangeEnabledNotifications
 * pushes a different one.
 */
using System.Collections.Generic;
using System.Linq;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using System.Reactive.Subjects;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class NotificationSettingService : INotificationSettingService
    {
        public BehaviorSubject<IDictionary<int, List<int>>> DictionaryEnabledNotifications { get; set; }

        public NotificationSettingService()
        {
            DictionaryEnabledNotifications = new BehaviorSubject<IDictionary<int, List<int>>>(new Dictionary<int, List<int>>());
        }

        /// <summary>
        /// Pushes the new choices on the same subject, so existing subscribers receive them.
        /// </summary>
        public void ChangeEnabledNotifications(IDictionary<int, List<int>> enabledNotifications)
        {
            DictionaryEnabledNotifications.OnNext(enabledNotifications);
        }

        public bool HasRoutes()
        {
            // Regions with empty lists do not count: {1: [], 2: [5]} gives true, and {1: []} gives
            // false.
            return DictionaryEnabledNotifications.Value.Any(region => region.Value.Count > 0);
        }

        public bool IsRouteNotificationEnabled(int regionId, int routeId)
        {
            if (DictionaryEnabledNotifications.Value.TryGetValue(regionId, out var routes) && routes.Contains(routeId))
            {
                return true;
            }

            return false;
        }

        public void Save(ISettingService settingService)
        {
            // Passes the current dictionary to the settings service, then pushes it again so
            // subscribers see the in-place edits made since the last push.
            settingService.DictionaryEnabledNotifications = DictionaryEnabledNotifications.Value;
            DictionaryEnabledNotifications.OnNext(DictionaryEnabledNotifications.Value);
        }

        public void SetRouteNotifications(int regionId, NotificationsRoute route)
        {
            if (route.IsNotificationsEnabled)
            {
                EnableNotifications(regionId, route);
            }
            else
            {
                DisableNotifications(regionId, route);
            }
        }

        public void ClearEnabledNotifications()
        {
            // Empties the held dictionary itself rather than pushing a new one, so any other
            // reference to this instance also sees it empty.
            DictionaryEnabledNotifications.Value.Clear();
            DictionaryEnabledNotifications.OnNext(DictionaryEnabledNotifications.Value);
        }

        private void DisableNotifications(int regionId, NotificationsRoute route)
        {
            var routes = GetRoutesFromRegion(regionId);

            // Disabling a route that is not listed changes nothing, though GetRoutesFromRegion may
            // already have added an empty entry for the region.
            if (routes.Contains(route.Id))
            {
                routes.Remove(route.Id);
            }
        }

        private void EnableNotifications(int regionId, NotificationsRoute route)
        {
            var routes = GetRoutesFromRegion(regionId);

            if (!routes.Contains(route.Id))
            {
                routes.Add(route.Id);
            }
        }

        /// <summary>
        /// Returns the region's live list, creating and storing an empty one on first use, so the
        /// callers' Add and Remove change the map directly.
        /// </summary>
        private IList<int> GetRoutesFromRegion(int regionId)
        {
            if (DictionaryEnabledNotifications.Value.TryGetValue(regionId, out var routes))
            {
                return routes;
            }

            routes = new List<int>();
            DictionaryEnabledNotifications.Value.Add(regionId, routes);
            return routes;
        }
    }
}
