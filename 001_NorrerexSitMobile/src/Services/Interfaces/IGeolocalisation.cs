/*
 * Wraps location lookups behind an interface, each method returning a Xamarin.Essentials Location
 * task.
 */
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface IGeolocalisation
    {

        Task<Location> GetLastKnownLocationAsync();

        Task<Location> GetLocationAsync();

        Task<Location> GetLocationAsync(GeolocationRequest request);

        /// <summary>
        /// This overload also takes a CancellationToken, so callers can abandon a pending request.
        /// </summary>
        Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancellationToken);
    }
}
