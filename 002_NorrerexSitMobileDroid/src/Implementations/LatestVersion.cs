/*
 * Opens the app's store listing page through the Xamarin.Essentials launcher and returns the
 * launcher's task.
 */
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    public class LatestVersion : ILatestVersion
    {
        public Task OpenAppInStore()
        {
            return Launcher.OpenAsync("https://play.google.com/store/apps/details?id=com.example.roadtraffic");
        }
    }
}
