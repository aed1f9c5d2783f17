// The phone's part on this machine: the start that the Android head makes (MainActivity: Forms.Init,
// the device services, LoadApplication(new App())), and the phone's own state that the host and the
// tests drive: screen and orientation, network, location services, the permission's answer, the app's
// stored data; and PowerOn, the phone just switched on with the app installed afresh and not running:
// each test's start.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using Hubs.Client;
using Norrerex.Sit.Mobile.Autofac;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Norrerex.Sit.Mobile.Host
{
    public static class Phone
    {
        private static readonly object Gate = new object();
        private static bool _initialised;
        private static Action _switchOn;

        /// <summary>The screen in device-independent units: 400x800 upright, swapped when rotated.</summary>
        public static Size ScreenSize { get; private set; } = new Size(400, 800);

        public static bool Landscape => ScreenSize.Width > ScreenSize.Height;

        /// <summary>
        /// Xamarin.Forms on the stand-in platform (UI loop, timers, sizes, system resources) and the
        /// device services in DependencyService: what must be there before new App(). Safe to call often.
        /// </summary>
        public static void Init()
        {
            lock (Gate)
            {
                if (_initialised) return;
                UiLoop.Start();
                Device.PlatformServices = new PlatformServices();
                Device.Info = new PhoneDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                Device.SetFlags(Array.Empty<string>());
                DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
                DeviceServices.Register();
                HttpClient.DefaultProxy = new Network();
                // The phone's state as it is now, before anything changes it: what PowerOn puts back.
                var (access, gps, location, display, screen, version) = (Connectivity.NetworkAccess, Geolocation.GpsEnabled,
                    Geolocation.CurrentLocation, DeviceDisplay.MainDisplayInfo, ScreenSize, AppInfo.VersionString);
                var prompt = (PermissionsImplementation)CrossPermissions.Current;
                var (status, answer, rationale) = (prompt.Status, prompt.RequestAnswer, prompt.ShowRationale);
                _switchOn = () =>
                {
                    (Connectivity.NetworkAccess, Geolocation.GpsEnabled, Geolocation.CurrentLocation, DeviceDisplay.MainDisplayInfo) = (access, gps, location, display);
                    (AppInfo.VersionString, AppInfo.SettingsShownCount, ScreenSize) = (version, 0, screen);
                    (prompt.Status, prompt.RequestAnswer, prompt.ShowRationale) = (status, answer, rationale);
                    Browser.LastOpened = Launcher.LastOpened = null;
                    Email.LastOpened = null;
                };
                _initialised = true;
            }
        }

        /// <summary>
        /// What each test starts from: the phone just switched on, the app installed afresh and not running.
        /// The app's last process ends (see EndApp), its stored data goes, and the phone's state is back as
        /// at Init (network, GPS, location, screen, permission answers, installed version, nothing opened).
        /// </summary>
        public static void PowerOn()
        {
            Init();
            UiLoop.Run(() =>
            {
                EndApp();
                _switchOn();
            });
            WipeStorage();
        }

        /// <summary>
        /// The app's process ends, as when Android kills it: its popups close, its queued work, pending
        /// awaits and timers are dropped, the handlers it put on static events (the app's, the stand-ins')
        /// and in MessagingCenter go, and so do its container and singletons. Runs on the UI loop.
        /// </summary>
        private static void EndApp()
        {
            ClearPopups();
            UiLoop.NewProcess();
            PlatformServices.StopTimers();
            foreach (var type in new[] { typeof(App), typeof(Connectivity), typeof(NotificationHub) }.SelectMany(t => t.Assembly.GetTypes()))
                foreach (var e in type.GetEvents(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    type.GetField(e.Name, BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, null);
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Container.IContainer = null;
            DeviceServices.Register();
        }

        /// <summary>Closes every popup, the top one first.</summary>
        public static void ClearPopups() => UiLoop.Run(() =>
        {
            foreach (var popup in PopupNavigation.Instance.PopupStack.Reverse())
                try { PopupNavigation.Instance.RemovePageAsync(popup, false); }
                catch (InvalidOperationException) { }   // the app removed it meanwhile from another thread
        });

        /// <summary>
        /// The app's start on the phone (MainActivity) in a new process, the last one ended: new App(), the
        /// GPS receiver's first broadcast, SendStart(), the Shell's first page made as its renderer would;
        /// then waits until it settles.
        /// </summary>
        public static App Launch()
        {
            Init();
            var app = UiLoop.Run(() =>
            {
                EndApp();
                var created = new App();
                DeviceServices.BroadcastGps();
                created.SendStart();
                Screen.Read();
                return created;
            });
            UiLoop.Settle();
            return app;
        }

        /// <summary>Turns the phone: the screen's sides swap and DeviceDisplay reports the new orientation.</summary>
        public static void Rotate()
        {
            ScreenSize = new Size(ScreenSize.Height, ScreenSize.Width);
            var scale = Device.Info.ScalingFactor;
            DeviceDisplay.MainDisplayInfo = new DisplayInfo(ScreenSize.Width * scale, ScreenSize.Height * scale,
                Landscape ? DisplayOrientation.Landscape : DisplayOrientation.Portrait);
        }

        /// <summary>Network on or off: Connectivity reports it (raising ConnectivityChanged) and requests fail while off.</summary>
        public static void SetOnline(bool online) =>
            Connectivity.NetworkAccess = online ? NetworkAccess.Internet : NetworkAccess.None;

        /// <summary>Location services on or off, broadcast to the app as 002's GpsReceiver does.</summary>
        public static void SetGps(bool on)
        {
            Geolocation.GpsEnabled = on;
            DeviceServices.BroadcastGps();
        }

        /// <summary>
        /// What the phone reports and answers for the app's permission: granted; denied (the app may ask,
        /// the user says no); never (denied, and the phone won't ask again: no rationale); unasked (never
        /// asked, as after an install: no rationale yet, and the user says yes when asked).
        /// </summary>
        public static void SetPermission(string answer)
        {
            var prompt = (PermissionsImplementation)CrossPermissions.Current;
            (prompt.Status, prompt.RequestAnswer, prompt.ShowRationale) = answer.Trim().ToLowerInvariant() switch
            {
                "granted" => (PermissionStatus.Granted, PermissionStatus.Granted, true),
                "denied" => (PermissionStatus.Denied, PermissionStatus.Denied, true),
                "never" => (PermissionStatus.Denied, PermissionStatus.Denied, false),
                "unasked" => (PermissionStatus.Denied, PermissionStatus.Granted, false),
                _ => throw new ArgumentException("permission granted|denied|never|unasked"),
            };
        }

        /// <summary>"Clear storage" in the phone's settings: the app's settings file and cache folder go (next start is a first start).</summary>
        public static void WipeStorage()
        {
            var data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var settings = Path.Combine(data, "Plugin.Settings", "settings.json");
            if (File.Exists(settings)) File.Delete(settings);
            var cache = Path.Combine(data, AppInfo.PackageName);
            // A request of an ended process may still be writing its answer in the cache: delete again.
            for (var tries = 1; Directory.Exists(cache); tries++)
                try { Directory.Delete(cache, true); }
                catch (IOException) when (tries < 10) { Thread.Sleep(50); }
        }

        // While the phone is offline every request goes to a closed port and fails, as without a network.
        private sealed class Network : IWebProxy
        {
            public ICredentials Credentials { get; set; }
            public Uri GetProxy(Uri destination) => new Uri("http://127.0.0.1:9");
            public bool IsBypassed(Uri host) => Connectivity.NetworkAccess != NetworkAccess.None;
        }
    }
}
