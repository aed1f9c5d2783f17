using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Tag;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;
using Circle = Xamarin.Forms.GoogleMaps.Circle;
using Location = Xamarin.Essentials.Location;
using MapType = Xamarin.Forms.GoogleMaps.MapType;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;
using Pin = Xamarin.Forms.GoogleMaps.Pin;
using Polyline = Xamarin.Forms.GoogleMaps.Polyline;

namespace Norrerex.Sit.Mobile.ViewModels.Map
{
    /// <summary>
    /// Feeds the main map page: the layers published by the map service, the routes of the tapped
    /// pins or line for the detail panel, the user's position and the buttons over the map.
    /// </summary>
    public class MapViewModel : BaseViewModel
    {
        private readonly ILocalisationService _localisationService;
        private readonly IMapService _mapService;
        private readonly IPermissionService _permissionService;
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private Location _defaultLocation;
        private Destination _destination;
        private bool _isGpsEnabled;
        private MapType _mapType;
        private double _opacity;
        private List<Polyline> _roadCondition;
        private List<Pin> _roadNetwork;
        private List<Circle> _roadVisibility;
        private List<string> _routes;
        private Polyline _selectedPolyline;
        private bool _showNotificationMessage;
        private bool _showTraffic;
        private Location _userLocation;

        public MapViewModel(INavigationService navigationService,
            IMapService mapService,
            ILocalisationService localisationService,
            IPermissionService permissionService,
            ISettingService settingService,
            IServerService serverService)
            : base(navigationService)
        {
            _mapService = mapService;
            _localisationService = localisationService;
            _permissionService = permissionService;
            _settingService = settingService;
            _serverService = serverService;

            Opacity = 1;
            Routes = new List<string>();
            // Never null: the setting service falls back to Trois-Rivières when nothing is stored.
            DefaultLocation = _settingService.LastLocation;

            OpenNavigationCommand = new Command(() => Shell.Current.FlyoutIsPresented = true);
            // Route names are the ones registered in Container.RegisterViews.
            ShowSelectionThemeCommand = new Command(async () => await NavigationService.GoToAsync("FilterTheme"));
            ShowWarningsCommand = new Command(async () => await NavigationService.GoToAsync("Warnings"));
            ShowMessagesCommand = new Command(async () =>
            {
                // The messages page marks them read when it is left, so the badge goes away here.
                ShowNotificationMessage = false;
                await NavigationService.GoToAsync("Messages");
            });
            FavoritesCommand = new Command(async () => await NavigationService.GoToAsync("Favorites"));
            DestinationsCommand = new Command(async () => await NavigationService.GoToAsync("Destinations"));
            LocateUserCommand = new Command(async () => await LocateUser());

            // The layers are BehaviorSubjects, so each subscription sets its property at once with
            // the current value; Destination is a plain Subject and only sees later moves.
            _mapService.MapType.Subscribe(mapType => MapType = mapType);
            _mapService.RoadCondition.Subscribe(polylines => RoadCondition = polylines);
            _mapService.RoadNetwork.Subscribe(pins => RoadNetwork = pins);
            _mapService.RoadVisibility.Subscribe(circles => RoadVisibility = circles);
            _mapService.ShowTraffic.Subscribe(showTraffic => ShowTraffic = showTraffic);
            _mapService.Destination.Subscribe(destination => Destination = destination);
            _mapService.PinClicked.Subscribe(PinClicked);
            _mapService.PolylineClicked.Subscribe(PolylineClicked);

            // Both subjects are BehaviorSubjects, so the state is computed at once and again on
            // every change of either.
            _permissionService.UserPermission.Subscribe(_ => UpdateGpsState());
            _permissionService.GpsProviderChanged.Subscribe(_ => UpdateGpsState());

            LoadNotificationMessage();
        }

        #region Properties

        public Location DefaultLocation { get => _defaultLocation; set { _defaultLocation = value; OnPropertyChanged(nameof(DefaultLocation)); } }

        public Destination Destination { get => _destination; set { _destination = value; OnPropertyChanged(nameof(Destination)); } }

        public ICommand DestinationsCommand { get; set; }

        public ICommand FavoritesCommand { get; set; }

        /// <summary>
        /// True only while the location permission is granted and the GPS provider is on.
        /// </summary>
        public bool IsGpsEnabled { get => _isGpsEnabled; set { _isGpsEnabled = value; OnPropertyChanged(nameof(IsGpsEnabled)); } }

        public ICommand LocateUserCommand { get; set; }

        public MapType MapType { get => _mapType; set { _mapType = value; OnPropertyChanged(nameof(MapType)); } }

        /// <summary>
        /// Opacity of the GPS buttons: dimmed while a position is being looked up.
        /// </summary>
        public double Opacity { get => _opacity; set { _opacity = value; OnPropertyChanged(nameof(Opacity)); } }

        public ICommand OpenNavigationCommand { get; set; }

        /// <summary>
        /// The map binds its polylines two-way, so this setter is also called by the map.
        /// </summary>
        public List<Polyline> RoadCondition { get => _roadCondition; set { _roadCondition = value; OnPropertyChanged(nameof(RoadCondition)); } }

        public List<Pin> RoadNetwork { get => _roadNetwork; set { _roadNetwork = value; OnPropertyChanged(nameof(RoadNetwork)); } }

        public List<Circle> RoadVisibility { get => _roadVisibility; set { _roadVisibility = value; OnPropertyChanged(nameof(RoadVisibility)); } }

        /// <summary>
        /// Detail routes of the last tapped pins or line; the detail panel binds it two-way and
        /// loads one card per route whenever a new list is set.
        /// </summary>
        public List<string> Routes { get => _routes; set { _routes = value; OnPropertyChanged(nameof(Routes)); } }

        /// <summary>
        /// Warning line of the last tapped pin; an empty polyline clears the highlight.
        /// </summary>
        public Polyline SelectedPolyline { get => _selectedPolyline; set { _selectedPolyline = value; OnPropertyChanged(nameof(SelectedPolyline)); } }

        public ICommand ShowMessagesCommand { get; set; }

        /// <summary>
        /// True when a message is newer than the last one read, which shows the badge on the mail
        /// button.
        /// </summary>
        public bool ShowNotificationMessage { get => _showNotificationMessage; set { _showNotificationMessage = value; OnPropertyChanged(nameof(ShowNotificationMessage)); } }

        public ICommand ShowSelectionThemeCommand { get; set; }

        public bool ShowTraffic { get => _showTraffic; set { _showTraffic = value; OnPropertyChanged(nameof(ShowTraffic)); } }

        public ICommand ShowWarningsCommand { get; set; }

        public Location UserLocation { get => _userLocation; set { _userLocation = value; OnPropertyChanged(nameof(UserLocation)); } }

        #endregion

        #region Private methods

        private void LoadNotificationMessage()
        {
            _serverService.Get<List<Message>>(Constantes.ApiRouteMessages).Subscribe(response =>
            {
                // A failed request leaves Data null and the badge hidden.
                ShowNotificationMessage = response.Data != null && response.Data.Any(message => message.Date > _settingService.LastMessageRead);
            });
        }

        /// <summary>
        /// A null location (permission denied, GPS off or lookup failed) turns the map's position
        /// layer off.
        /// </summary>
        private async Task LocateUser()
        {
            Opacity = 0.5;
            try
            {
                UserLocation = await _localisationService.GetLocationAsync();
            }
            finally
            {
                Opacity = 1;
            }
        }

        /// <summary>
        /// The tapped pin comes first; the others sit at the same position.
        /// </summary>
        private void PinClicked(IEnumerable<Pin> pins)
        {
            var pinTags = pins.Select(pin => PinTag.Cast(pin.Tag)).Where(pinTag => pinTag != null).ToList();

            if (!pinTags.Any())
            {
                return;
            }

            Routes = pinTags.Select(pinTag => pinTag.Route).ToList();
            SelectedPolyline = _mapService.ShowWarningCondition(pinTags.First());
        }

        private void PolylineClicked(Polyline polyline)
        {
            var polylineTag = PolylineTag.Cast(polyline?.Tag);

            if (polylineTag == null)
            {
                return;
            }

            Routes = new List<string> { polylineTag.Route };
        }

        private void UpdateGpsState()
        {
            IsGpsEnabled = _permissionService.UserPermission.Value == PermissionStatus.Granted && _permissionService.GpsProviderChanged.Value;
        }

        #endregion
    }
}
