// The phone's part on this machine: the start that the Android head makes (MainActivity: Forms.Init,
// the device services, LoadApplication(new App())), and the phone's own state that the host and the
// tests drive: screen and orientation, network, location services, the app's stored data.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Norrerex.Sit.Mobile.Host
{
    public static class Phone
    {
        private static readonly object Gate = new object();
        private static bool _initialised;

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
                _initialised = true;
            }
        }

        /// <summary>
        /// The app's start on the phone (MainActivity): new App(), the GPS receiver's first broadcast,
        /// SendStart(), the Shell's first page made as its renderer would; then waits until it settles.
        /// </summary>
        public static App Launch()
        {
            Init();
            var app = UiLoop.Run(() =>
            {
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

        /// <summary>"Clear storage" in the phone's settings: the app's settings file and cache folder go (next start is a first start).</summary>
        public static void WipeStorage()
        {
            var data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var settings = Path.Combine(data, "Plugin.Settings", "settings.json");
            if (File.Exists(settings)) File.Delete(settings);
            var cache = Path.Combine(data, AppInfo.PackageName);
            if (Directory.Exists(cache)) Directory.Delete(cache, true);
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
