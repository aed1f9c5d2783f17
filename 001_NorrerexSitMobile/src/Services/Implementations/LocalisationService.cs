/*
 * Obtains the device location. The current-position path first asks for permission and, once the
 * GPS provider is reported enabled, prefers the cached fix over a fresh one and saves any result.
 * The last-known path falls back to that saved value whenever the platform has none or throws.
 * Platform calls go through IGeolocalisation and permission state through IPermissionService.
 */
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Plugin.Permissions.Abstractions;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Plugin.Permissions;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class LocalisationService : ILocalisationService
    {
        public LocalisationService(IPermissionService permissionService, IGeolocalisation geolocalisation, ISettingService settingService, ILocationSettings locationSettings)
        {
            _permissionService = permissionService;
            _geolocalisation = geolocalisation;
            _settingService = settingService;
            _locationSettings = locationSettings;
        }

        /// <summary>
        /// Always completes with null; nothing is removed.
        /// </summary>
        public Task<Location> DeleteUserLocationAsync()
        {
            Location location = null;

            return Task.FromResult(location);
        }

        public IObservable<Location> GetLastKnownLocationAsync()
        {
            // FromAsync runs the lambda for each subscription and emits one value, which is null
            // if the platform has no fix and nothing was ever saved.
            return Observable.FromAsync<Location>(async () =>
            {
                Location location = null;

                try
                {
                    location = await _geolocalisation.GetLastKnownLocationAsync();
                    if (location == null)
                    {
                        location = _settingService.LastLocation;
                    }
                }
                catch (Exception exception)
                {
                    location = _settingService.LastLocation;
                }

                return location;
            });
        }

        public async Task<Location> GetLocationAsync()
        {
            Location location = null;

            var status = await _permissionService.RequestPermissionAsync();

            // With permission granted but the provider flag still false, the location-settings
            // prompt is shown. The next check then returns null unless the flag has become true by
            // then.
            if (status == PermissionStatus.Granted && !_permissionService.GpsProviderChanged.Value)
            {
                _locationSettings.DisplayLocationSettingsRequest();
            }

            if (status == PermissionStatus.Granted && _permissionService.GpsProviderChanged.Value)
            {
                try
                {
                    var request = new GeolocationRequest()
                    {
                        Timeout = TimeSpan.FromSeconds(Constantes.GpsTimeout),
                        DesiredAccuracy = GeolocationAccuracy.Best
                    };

                    // A cached fix, however old, is used before a fresh request with best accuracy
                    // and the configured timeout is tried.
                    location = await _geolocalisation.GetLastKnownLocationAsync();
                    if (location == null)
                    {
                        location = await _geolocalisation.GetLocationAsync(request);
                    }
                    // Stores the result for the fallback path; no fix keeps the one stored.
                    if (location != null)
                        _settingService.LastLocation = location;
                }
                catch (Exception)
                {
                }
            }

            return location;
        }

        private readonly IGeolocalisation _geolocalisation;
        private readonly ILocationSettings _locationSettings;
        private readonly IPermissionService _permissionService;
        private readonly ISettingService _settingService;
    }
}
