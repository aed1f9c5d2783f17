// The phone's part on this machine: plain stand-ins of the four device services that the Android head
// (002, Implementations/) gives the app through DependencyService. Each does what the phone would
// show or do, as a printed line, and no more.
using System.Threading.Tasks;
using Hubs.Client;
using Norrerex.Sit.Mobile.Modals.Notification;
using Norrerex.Sit.Mobile.Modals.NotificationSnackBar;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Host
{
    internal static class DeviceServices
    {
        public static void Register()
        {
            DependencyService.RegisterSingleton<ILocationSettings>(new LocationSettings());
            DependencyService.RegisterSingleton<IOpenSetting>(new OpenSetting());
            DependencyService.RegisterSingleton<IReceivedNotificationService>(new ReceivedNotificationService());
            DependencyService.RegisterSingleton<ILatestVersion>(new LatestVersion());
        }

        /// <summary>What 002's GpsReceiver sends when it is created and when the location provider changes.</summary>
        public static void BroadcastGps() => MessagingCenter.Send(Geolocation.GpsEnabled.ToString(), "BroadcastReceiver");
    }

    // The "turn location on" request: the user accepts it, the phone turns GPS on and says so.
    internal sealed class LocationSettings : ILocationSettings
    {
        public void DisplayLocationSettingsRequest()
        {
            System.Console.WriteLine("[phone] asks to turn location on: accepted");
            Geolocation.GpsEnabled = true;
            DeviceServices.BroadcastGps();
        }
    }

    internal sealed class OpenSetting : IOpenSetting
    {
        public Task<bool> OpenPhoneSetting()
        {
            System.Console.WriteLine("[phone] opens the phone's settings");
            return Task.FromResult(true);
        }
    }

    internal sealed class LatestVersion : ILatestVersion
    {
        public Task OpenAppInStore() => Launcher.OpenAsync("https://play.google.com/store/apps/details?id=" + AppInfo.PackageName);
    }

    // A push arriving while the app runs: a snack bar when it has a title and a body, else the
    // notification's detail from its data (as 002's ReceivedNotificationService does).
    internal sealed class ReceivedNotificationService : IReceivedNotificationService
    {
        public bool DidReceiveNotificationInForeground { get; private set; }

        public void ClearNotifications() => System.Console.WriteLine("[phone] clears the app's notifications");

        // The tap on a notification in the tray (002's MainActivity message) has no command here.
        public void Subscribe(IModalService modalService, INavigationService navigationService) { }

        public Task Register(IModalService modalService, INavigationService navigationService)
        {
            NotificationHub.NotificationMessageReceived += async (sender, message) => await Receive(modalService, message);
            return Task.CompletedTask;
        }

        public void StartNotificationService() { }

        private async Task Receive(IModalService modalService, NotificationMessageReceivedEventArgs message)
        {
            DidReceiveNotificationInForeground = message.Body != null && message.Title != null;
            if (DidReceiveNotificationInForeground)
            {
                await modalService.PushModalAsync(new NotificationSnackBarModal(message));
                return;
            }
            ClearNotifications();
            if (message.Data.Count > 0)
                await modalService.PushModalAsync(new NotificationModal(message.Data));
        }
    }
}
