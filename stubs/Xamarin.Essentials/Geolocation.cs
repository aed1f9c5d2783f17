// Stand-in for Xamarin.Essentials (its netstandard build throws for device APIs): the phone's
// location. The host sets Geolocation.CurrentLocation (the fix; null for none) and
// Geolocation.GpsEnabled. With GPS off a fresh fix fails; the last known fix is still given.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Geolocation
    {
        /// <summary>Where the phone is; Quebec City at first, null when it has no fix.</summary>
        public static Location CurrentLocation { get; set; } = new Location(46.8139, -71.2080);

        /// <summary>Whether the phone's location services are on; true at first.</summary>
        public static bool GpsEnabled { get; set; } = true;

        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Copy());

        public static Task<Location> GetLocationAsync() => GetLocationAsync(new GeolocationRequest(), CancellationToken.None);

        public static Task<Location> GetLocationAsync(GeolocationRequest request) => GetLocationAsync(request, CancellationToken.None);

        public static Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!GpsEnabled)
                throw new InvalidOperationException("Location services are off on the phone.");
            return Task.FromResult(Copy());
        }

        // A copy, so the app cannot move the phone by changing what it was given.
        private static Location Copy()
        {
            var location = CurrentLocation;
            return location == null ? null : new Location(location.Latitude, location.Longitude);
        }
    }

    public class GeolocationRequest
    {
        public TimeSpan Timeout { get; set; }

        public GeolocationAccuracy DesiredAccuracy { get; set; }
    }

    public enum GeolocationAccuracy
    {
        Default,
        Best
    }

    public class Location
    {
        public Location()
        {
        }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
