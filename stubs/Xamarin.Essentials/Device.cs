// Stand-in for Xamarin.Essentials (its netstandard build throws for device APIs): what the phone
// says about itself and the app (AppInfo, DeviceInfo, DeviceDisplay). The host sets the display
// (DeviceDisplay.MainDisplayInfo, e.g. to rotate) and may set AppInfo.VersionString.
using System;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string PackageName => "com.example.roadtraffic";

        /// <summary>The installed app's version; the host may change it.</summary>
        public static string VersionString { get; set; } = "3.1.0";

        /// <summary>How many times the app opened its settings screen (host and tests read and reset it).</summary>
        public static int SettingsShownCount { get; set; }

        public static void ShowSettingsUI()
        {
            SettingsShownCount++;
            Console.WriteLine("[phone] opens the app settings screen");
        }
    }

    public static class DeviceInfo
    {
        public static string Model => "Headless";

        public static string Manufacturer => "Norrerex";

        public static string Name => "Headless phone";

        public static DevicePlatform Platform => DevicePlatform.Android;

        public static Version Version => new Version(13, 0);

        public static string VersionString => "13";

        public static DeviceIdiom Idiom => DeviceIdiom.Phone;

        public static DeviceType DeviceType => DeviceType.Virtual;
    }

    public readonly struct DevicePlatform
    {
        private readonly string _name;

        private DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public override string ToString() => _name ?? "";
    }

    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        private readonly string _name;

        private DeviceIdiom(string name)
        {
            _name = name;
        }

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");

        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);

        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);

        public bool Equals(DeviceIdiom other) => _name == other._name;

        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? "";
    }

    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public static class DeviceDisplay
    {
        /// <summary>The screen, in pixels; the host replaces it to rotate the phone.</summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(1080, 1920, DisplayOrientation.Portrait);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, DisplayOrientation orientation)
        {
            Width = width;
            Height = height;
            Orientation = orientation;
        }

        public double Width { get; }

        public double Height { get; }

        public DisplayOrientation Orientation { get; }
    }

    public enum DisplayOrientation
    {
        Unknown,
        Portrait,
        Landscape
    }
}
