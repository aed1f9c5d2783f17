/*
 * Drives one expandable region in the route notification list. When a region is assigned, each of
 * its routes takes its enabled flag from the notification setting service. Tapping a route or
 * running the toggle-all command flips flags and writes each change back to that service. After
 * every change the all-toggled flag is recomputed, and its setter refreshes the right-hand icon.
 */
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using System.Windows.Input;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.ViewModels.Notifications
{
    public class RegionsAccordionViewModel : BindableBase, IRegionsAccordionViewModel
    {
        private readonly INotificationSettingService _notificationSettingService;

        private bool _isAllToggled;
        private NotificationsRegion _region;
        private string _rightImage;
        private IList<NotificationsRoute> _routes;

        public RegionsAccordionViewModel(INotificationSettingService notificationSettingService)
        {
            _notificationSettingService = notificationSettingService;

            ToggleAllCommand = new Command(OnToggleAll);
            RouteSelectedCommand = new Command(arg => RouteSelected((NotificationsRoute)arg));
        }

        /// <summary>
        /// Sets every route to the opposite of the current all-toggled state. Example: three routes
        /// with two enabled means IsAllToggled is false, so all three become enabled and
        /// IsAllToggled turns true.
        /// </summary>
        private void OnToggleAll()
        {
            foreach (var item in Routes)
            {
                item.IsNotificationsEnabled = !IsAllToggled;
                _notificationSettingService.SetRouteNotifications(Region.Id, item);
            }

            IsAllToggled = !IsAllToggled;
        }

        public bool IsAllToggled
        {
            get => _isAllToggled;
            set
            {
                _isAllToggled = value;

                OnPropertyChanged(nameof(IsAllToggled));

                // Uses Any, not All, so the glyph shows when at least one route is enabled; an
                // empty string hides it.
                RightImage = Routes.Any(x => x.IsNotificationsEnabled) ? "\uF00C" : string.Empty;
            }
        }

        public NotificationsRegion Region
        {
            get => _region;
            set
            {
                _region = value;
                OnPropertyChanged(nameof(Region));

                // Routes stays null until Region is assigned, so both commands need a region
                // first. With no routes, All yields true and Any yields false.
                Routes = Region.Routes;

                foreach (var route in Routes)
                {
                    route.IsNotificationsEnabled = _notificationSettingService.IsRouteNotificationEnabled(Region.Id, route.Id);
                }

                IsAllToggled = Routes.All(x => x.IsNotificationsEnabled);
            }
        }

        public string RightImage
        {
            get => _rightImage;
            set
            {
                _rightImage = value;
                OnPropertyChanged(nameof(RightImage));
            }
        }

        public IList<NotificationsRoute> Routes
        {
            get => _routes;
            set
            {
                _routes = value;
                OnPropertyChanged(nameof(Routes));
            }
        }

        public ICommand RouteSelectedCommand { get; }

        public ICommand ToggleAllCommand { get; }
        /// <summary>
        /// The command parameter is cast to NotificationsRoute, so the binding must pass a route.
        /// </summary>
        private void RouteSelected(NotificationsRoute tappedRoute)
        {

            tappedRoute.IsNotificationsEnabled = !tappedRoute.IsNotificationsEnabled;

            _notificationSettingService.SetRouteNotifications(Region.Id, tappedRoute);

            IsAllToggled = Routes.All(x => x.IsNotificationsEnabled);
        }
    }
}
