// The phone's part on this machine: what Xamarin.Forms asks of the platform (Device.PlatformServices,
// Device.Info, the system resources), given as the Android head would give it, without drawing.
// Main-thread work runs on the one UI loop; timers are real timers that call back on that loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Norrerex.Sit.Mobile.Host
{
    internal sealed class PlatformServices : IPlatformServices
    {
        // Timers are kept here while they run, so the collector does not end them.
        private static readonly HashSet<Timer> Timers = new HashSet<Timer>();

        public bool IsInvokeRequired => !UiLoop.IsOnLoop;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => UiLoop.Post(action);
        public Ticker CreateTicker() => new LoopTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));
        public string GetMD5Hash(string input) => GetHash(input);
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());
        public IIsolatedStorageFile GetUserStoreForApplication() => new Store();
        public void OpenUriAction(Uri uri) => Console.WriteLine($"[phone] browser opens {uri}");
        public void QuitApplication() => Console.WriteLine("[phone] the app quits");

        // Android's sizes in device-independent units.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Header => 96, NamedSize.Title => 24,
            NamedSize.Subtitle => 16, _ => 14,
        };

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => UiLoop.Post(() =>
            {
                lock (Timers)
                    if (!Timers.Contains(timer)) return;   // stopped: its process ended
                var again = callback();
                lock (Timers)
                {
                    if (!Timers.Contains(timer)) return;
                    if (again) timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else { Timers.Remove(timer); timer.Dispose(); }
                }
            }));
            lock (Timers)
            {
                Timers.Add(timer);
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }
        }

        /// <summary>Stops every timer, as the end of the app's process does.</summary>
        public static void StopTimers()
        {
            lock (Timers)
            {
                foreach (var timer in Timers) timer.Dispose();
                Timers.Clear();
            }
        }

        // A native view's size: a line of text about 8 units a character wide, within the constraints.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? "";
            var width = Math.Min(Math.Max(text.Length * 8, 40), double.IsInfinity(widthConstraint) ? 4000 : widthConstraint);
            var height = Math.Min(40, double.IsInfinity(heightConstraint) ? 40 : heightConstraint);
            return new SizeRequest(new Size(width, height));
        }

        // Animation frames, 60 a second, on the UI loop while an animation runs.
        private sealed class LoopTicker : Ticker
        {
            private Timer _timer;
            protected override void EnableTimer() => _timer = new Timer(_ => UiLoop.Post(() => SendSignals()), null, 16, 16);
            protected override void DisableTimer() { _timer?.Dispose(); _timer = null; }
        }
    }

    // The app's private files (UriImageSource keeps its image cache there), in a folder of the temp directory.
    internal sealed class Store : IIsolatedStorageFile
    {
        private static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "norrerex-phone-store")).FullName;
        private static string Full(string path) => Path.Combine(Root, path);
        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    // The screen Xamarin.Forms reads through Device.Info: a phone of 400x800 units at 2.7 pixels a unit.
    internal sealed class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(ScaledScreenSize.Width * ScalingFactor, ScaledScreenSize.Height * ScalingFactor);
        public override Size ScaledScreenSize => Phone.ScreenSize;
        public override double ScalingFactor => 2.7;
    }

    // The styles Android gives Device.Styles (TitleStyle, BodyStyle, ...), as plain label styles.
    internal sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            foreach (var key in new[] { Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey, Device.Styles.BodyStyleKey,
                         Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
                resources[key] = new Style(typeof(Label));
            return resources;
        }
    }
}
