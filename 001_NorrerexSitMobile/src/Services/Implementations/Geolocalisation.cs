/*
 * Wraps the static Xamarin.Essentials Geolocation calls behind an injectable interface, so callers
 * such as the localisation service can be given a substitute. Each method forwards its arguments
 * unchanged and returns the platform's result or lets its exception through.
 */
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class Geolocalisation : IGeolocalisation
    {
        /// <summary>
        /// Completes with null when the platform has no cached fix.
        /// </summary>
        public async Task<Location> GetLastKnownLocationAsync()
        {
            return await Geolocation.GetLastKnownLocationAsync();
        }

        public async Task<Location> GetLocationAsync()
        {
            return await Geolocation.GetLocationAsync();
        }

        public async Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            return await Geolocation.GetLocationAsync(request);
        }

        public async Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancellationToken)
        {
            return await Geolocation.GetLocationAsync(request, cancellationToken);
        }
    }
}
