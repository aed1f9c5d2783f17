/*
 * Exposes Xamarin.Essentials, App Center and Xamarin.Forms calls behind an interface. Each member
 * forwards directly to the static platform API.
 */
using Microsoft.AppCenter;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    [ExcludeFromCodeCoverage]

    public class XamarinEssentials : IXamarinEssentials
    {
        public string ApplicationId => AppInfo.PackageName;

        /// <summary>
        /// Starts with four line breaks, then gives one line per field, a localized label followed
        /// by its value: model, manufacturer, device name, platform, OS version, idiom, device type
        /// and app version.
        /// </summary>
        public string FormatDeviceInfo => "\r\n\r\n\r\n\r\n" + Assets.AppResources.Model + 
            DeviceInfo.Model + "\r\n" + Assets.AppResources.Manufacturer + 
            DeviceInfo.Manufacturer + "\r\n" + Assets.AppResources.DeviceName + 
            DeviceInfo.Name + "\r\n" + $"{Assets.AppResources.Platform}{DeviceInfo.Platform}\r\n" + 
            $"{Assets.AppResources.VersionOS}{DeviceInfo.Version}\r\n" + 
            $"{Assets.AppResources.Idiom}{DeviceInfo.Idiom}\r\n" + 
            $"{Assets.AppResources.DeviceType}{DeviceInfo.DeviceType}\r\n" + 
            Assets.AppResources.Version + AppInfo.VersionString + "\r\n";

        /// <summary>
        /// Waits synchronously on the App Center task, which blocks the calling thread. A failure
        /// surfaces as an AggregateException.
        /// </summary>
        public Guid? InstallId => AppCenter.GetInstallIdAsync().Result;

        public string RuntimePlatform => Device.RuntimePlatform;

        public string VersionOS => DeviceInfo.VersionString;

        public string VersionString => AppInfo.VersionString;

        /// <summary>
        /// Browser opens web pages, while the Launcher overloads below pass the URI to whichever
        /// app handles it.
        /// </summary>
        public Task BrowserOpenAsync(Uri uri)
        {
            return Browser.OpenAsync(uri);
        }

        public Task BrowserOpenAsync(string uri)
        {
            return Browser.OpenAsync(uri);
        }

        public Task ComposeAsync(EmailMessage message)
        {
            return Email.ComposeAsync(message);
        }

        public Task OpenAsync(Uri uri)
        {
            return Launcher.OpenAsync(uri);
        }

        public Task OpenAsync(string uri)
        {
            return Launcher.OpenAsync(uri);
        }

        public void ShowSettingsUI()
        {
            AppInfo.ShowSettingsUI();
        }
    }
}
