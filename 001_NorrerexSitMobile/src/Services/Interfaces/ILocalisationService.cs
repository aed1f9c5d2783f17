/*
 * Location service contract that mixes Task results with an observable for the last known
 * position.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface ILocalisationService
    {
        Task<Location> DeleteUserLocationAsync();
        /// <summary>
        /// Returns an IObservable rather than a Task, so callers subscribe instead of awaiting.
        /// </summary>
        IObservable<Location> GetLastKnownLocationAsync();
        Task<Location> GetLocationAsync();
    }
}
