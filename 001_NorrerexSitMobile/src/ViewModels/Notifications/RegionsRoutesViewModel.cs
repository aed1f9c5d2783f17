/*
 * Loads the regions and their routes from the server and gives each region its own accordion view
 * model, all sharing the notification setting service. Saving writes the service's per-route state
 * into the settings service, then sends the full preference set through the same notification
 * service call the notifications screen uses. A static reset event from the notifications view
 * reloads the regions and saves.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.Views.Notifications;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static System.String;

namespace Norrerex.Sit.Mobile.ViewModels.Notifications
{
    public class RegionsRoutesViewModel : BaseViewModel
    {
        private readonly INotificationService _notificationService;
        private readonly INotificationSettingService _notificationSettingService;
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;

        private List<NotificationsRegion> _regions;
        public bool _isLoading { get; set; }

        public RegionsRoutesViewModel(
            IServerService serverService,
            ISettingService settingService,
            INavigationService navigationService,
            INotificationSettingService notificationSettingService,
            INotificationService notificationService) : base(navigationService)
        {
            _serverService = serverService;
            _settingService = settingService;
            _notificationService = notificationService;
            _notificationSettingService = notificationSettingService;

            // Starts with an empty list so bindings have something to show before the server
            // response arrives.
            Regions = new List<NotificationsRegion>();

            SetRegions();

            // Subscribes to a static event, so this instance receives the reset click from the
            // notifications view without holding a reference to it.
            Views.Notifications.Notifications.ResetButtonClicked += OnResetButtonClicked;
        }


        public bool IsLoading { get => _isLoading; set { _isLoading = value; OnPropertyChanged(nameof(IsLoading)); } }

        public List<NotificationsRegion> Regions
        {
            get => _regions;
            set
            {
                _regions = value;
                OnPropertyChanged(nameof(Regions));
            }
        }

        public void OnResetButtonClicked(object sender, EventArgs args)
        {
            // Reloading builds new accordion view models, which read each route's flag again from
            // the service.
            SetRegions();
            _notificationSettingService.Save(_settingService);
        }
        public async Task Save()
        {
            // Per-route choices are written to the settings service first, so it holds them before
            // the preferences are sent.
            _notificationSettingService.Save(_settingService);
            await _notificationService.SaveNotificationsPreference(_settingService.NotificationsModel, _notificationSettingService.DictionaryEnabledNotifications.Value);
        }

        protected override async Task GoBack()
        {
            Save();

            await NavigationService.PopAsync();
        }

        /// <summary>
        /// Each region gets a fresh accordion view model before Regions is replaced, so the bound
        /// list already carries them when the change notification fires. IsLoading is cleared after
        /// the list is assigned.
        /// </summary>
        private void SetRegions()
        {
            IsLoading = true;
            _serverService.Get<List<NotificationsRegion>>(Constantes.ApiRouteRegionsEtRoutes, true, true)
                .Subscribe(response =>
                {
                    response.Data.ForEach(list => list.AddViewModel(new RegionsAccordionViewModel(_notificationSettingService)));
                    Regions = response.Data;
                    IsLoading = false;
                });
        }
    }
}
