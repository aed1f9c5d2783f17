/*
 * Backs the notification preferences screen. Its properties read and write a NotificationsModel
 * taken from the settings service, and each setter raises a change notification for binding.
 * Toggling warnings or roadworks recomputes the combined flag, and that flag's setter reruns
 * CheckState to recolour the section and pick the route indicator. CheckState also runs whenever
 * the notification setting service publishes a new enabled-routes dictionary. Preferences go to
 * the notification service when the app state turns to sleeping. ResetDefault restores the default
 * flags and times and clears the per-route choices.
 */
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Windows.Input;
using Xamarin.Forms;

using System.Reactive.Linq;
using static Norrerex.Sit.Mobile.Configs.Config;
using System.Threading.Tasks;

namespace Norrerex.Sit.Mobile.ViewModels.Notifications
{
    public class NotificationsViewModel : BaseViewModel
    {
        private readonly INotificationService _notificationService;
        private readonly INotificationSettingService _notificationSettingService;
        private readonly IConfig _config;
        private readonly IThemeHelper _themeHelper;
        private readonly ISettingService _settingService;
        private bool _isLoading;

        public NotificationsViewModel(
            ISettingService settingService,
            INotificationService notificationService,
            INavigationService navigationService,
            INotificationSettingService notificationSettingService,
            IConfig config,
            IThemeHelper themeHelper) : base(navigationService)
        {
            _settingService = settingService;
            _notificationService = notificationService;
            _notificationSettingService = notificationSettingService;
            _config = config;
            _themeHelper = themeHelper;


            // IsLoading is set around the navigation so the can-execute predicate reports false
            // while the regions and routes page is being opened.
            GoForwardCommand = new Command(async () => 
            {
                IsLoading = true;
                await NavigationService.GoToAsync("RegionsRoutes");
                IsLoading = false;
            }, () => !IsLoading);
            ResetDefaultCommand = new Command(ResetDefault);

            // Only the sleeping state triggers a save; every other state is ignored.
            _config.AppState.Subscribe(async state => 
            {
                if (state == State.Sleeping)
                {
                    await Save();
                }
            });

            // Every property below reads and writes this object, so changes land on the model
            // obtained from the settings service rather than on a separate field here.
            Model = _settingService.NotificationsModel;

            // Seeds the service with the saved per-route dictionary before subscribing, so
            // CheckState works against the saved routes; each later emission reruns CheckState.
            _notificationSettingService.ChangeEnabledNotifications(_settingService.DictionaryEnabledNotifications);
            _notificationSettingService.DictionaryEnabledNotifications
                .Subscribe(_ => CheckState());
        }

        public TimeSpan EndTime
        {
            get => Model.EndTime;
            set
            {
                Model.EndTime = value;
                OnPropertyChanged(nameof(EndTime));
            }
        }

        public ICommand GoForwardCommand { get; }

        public Color IsAtLeastOneRouteEnabled
        {
            get => Model.IsAtLeastOneRouteEnabled;
            set
            {
                Model.IsAtLeastOneRouteEnabled = value;
                OnPropertyChanged(nameof(IsAtLeastOneRouteEnabled));
            }
        }
        public string IsAtLeastOneRouteEnabledIcon
        {
            get => Model.IsAtLeastOneRouteEnabledIcon;
            set
            {
                Model.IsAtLeastOneRouteEnabledIcon = value;
                OnPropertyChanged(nameof(IsAtLeastOneRouteEnabledIcon));
            }
        }

        public bool IsGeneralNotifcationsEnabled
        {
            get => Model.IsGeneralNotifcationsEnabled;
            set
            {
                Model.IsGeneralNotifcationsEnabled = value;
                OnPropertyChanged(nameof(IsGeneralNotifcationsEnabled));
            }
        }

        public bool IsLoading { get => _isLoading; set { _isLoading = value; OnPropertyChanged(nameof(IsLoading)); } }

        public bool IsRoadworksNotifcationsEnabled
        {
            get => Model.IsRoadworksNotifcationsEnabled;
            set
            {
                Model.IsRoadworksNotifcationsEnabled = value;
                // Computed after the model is written so the combined flag sees the new value;
                // assigning it goes through its setter, which reruns CheckState.
                IsWarningsOrRoadworksEnabled = IsWarningsNotifcationsEnabled || IsRoadworksNotifcationsEnabled;
                OnPropertyChanged(nameof(IsRoadworksNotifcationsEnabled));
            }
        }

        
        public bool IsWarningsNotifcationsEnabled
        {
            get => Model.IsWarningsNotifcationsEnabled;
            set
            {
                Model.IsWarningsNotifcationsEnabled = value;
                IsWarningsOrRoadworksEnabled = IsWarningsNotifcationsEnabled || IsRoadworksNotifcationsEnabled;
                OnPropertyChanged(nameof(IsWarningsNotifcationsEnabled));
            }
        }

        /// <summary>
        /// True when warnings or roadworks are on. Example: warnings on and roadworks off, then
        /// warnings switched off, gives false, which greys the section and shows the neutral route
        /// indicator.
        /// </summary>
        public bool IsWarningsOrRoadworksEnabled
        {
            get => Model.IsWarningsOrRoadworksEnabled;
            set
            {
                Model.IsWarningsOrRoadworksEnabled = value;
                CheckState();
                OnPropertyChanged(nameof(IsWarningsOrRoadworksEnabled));
            }
        }

        public Color IsWarningsOrRoadworksEnabledColor
        {
            get => Model.IsWarningsOrRoadworksEnabledColor;
            set
            {
                Model.IsWarningsOrRoadworksEnabledColor = value;
                OnPropertyChanged(nameof(IsWarningsOrRoadworksEnabledColor));
            }
        }

        public NotificationsModel Model { get; }

        public ICommand ResetDefaultCommand { get; }

        public TimeSpan StartTime
        {
            get => Model.StartTime;
            set
            {
                Model.StartTime = value;
                OnPropertyChanged(nameof(StartTime));
            }
        }

        /// <summary>
        /// Sends the current model together with the latest enabled-routes dictionary held by the
        /// notification setting service.
        /// </summary>
        public async Task Save()
        {
            await _notificationService.SaveNotificationsPreference(Model, _notificationSettingService.DictionaryEnabledNotifications.Value);
        }

        /// <summary>
        /// The red colour and the second icon appear only when warnings or roadworks are on and the
        /// service reports no routes. With both off, the indicator stays neutral whether or not
        /// routes exist.
        /// </summary>
        public void CheckState()
        {
            IsWarningsOrRoadworksEnabledColor = IsWarningsOrRoadworksEnabled ? _themeHelper.GetValue<Color>(Constantes.PrimaryTextColor) : Color.Gray;
            if (_notificationSettingService.HasRoutes() || !IsWarningsOrRoadworksEnabled)
            {
                IsAtLeastOneRouteEnabled = _themeHelper.GetValue<Color>(Constantes.PrimaryTextColor);
                IsAtLeastOneRouteEnabledIcon = "\uF05A";
            }
            else
            {
                IsAtLeastOneRouteEnabled = Color.Red;
                IsAtLeastOneRouteEnabledIcon = "\uF071";
            }
        }

        /// <summary>
        /// Assigns through the properties rather than the model so change notifications fire and
        /// the combined flag and CheckState are recomputed.
        /// </summary>
        private void ResetDefault()
        {
            var newNotificationsModel = Constantes.DefaultNotificationsModel;

            IsGeneralNotifcationsEnabled = newNotificationsModel.IsGeneralNotifcationsEnabled;
            IsWarningsNotifcationsEnabled = newNotificationsModel.IsWarningsNotifcationsEnabled;
            IsRoadworksNotifcationsEnabled = newNotificationsModel.IsRoadworksNotifcationsEnabled;
            
            // Clears the per-route choices and writes the emptied state into the settings service.
            _notificationSettingService.ClearEnabledNotifications();
            _notificationSettingService.Save(_settingService);

            StartTime = newNotificationsModel.StartTime;
            EndTime = newNotificationsModel.EndTime;
        }
    }

    /// <summary>
    /// Plain holder of notification preferences, including the colours and icon that the view model
    /// derives for display.
    /// </summary>
    public class NotificationsModel
    {
        public TimeSpan EndTime { get; set; }

        public Color IsAtLeastOneRouteEnabled { get; set; }

        public string IsAtLeastOneRouteEnabledIcon { get; set; }

        public bool IsGeneralNotifcationsEnabled { get; set; }

        public bool IsRoadworksNotifcationsEnabled { get; set; }

        public bool IsWarningsNotifcationsEnabled { get; set; }

        public bool IsWarningsOrRoadworksEnabled { get; set; }

        public Color IsWarningsOrRoadworksEnabledColor { get; set; }

        public TimeSpan StartTime { get; set; }

        /// <summary>
        /// Stores this instance itself as the settings service's notifications model.
        /// </summary>
        public void Save(ISettingService settingService)
        {
            settingService.NotificationsModel = this;
        }
    }
}
