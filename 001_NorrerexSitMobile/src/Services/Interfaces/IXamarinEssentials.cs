/*
 * Wraps Xamarin.Essentials app, device and launcher calls behind an interface. It exposes
 * read-only device facts and async browser, email and URI openers.
 */
using Xamarin.Essentials;
using System;
using System.Threading.Tasks;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    #region Public Interfaces

    public interface IXamarinEssentials
    {
        #region Properties

        string ApplicationId { get; }
        string FormatDeviceInfo { get; }
        /// <summary>
        /// A nullable Guid, so an install id may be absent.
        /// </summary>
        Guid? InstallId { get; }
        string RuntimePlatform { get; }
        string VersionOS { get; }
        string VersionString { get; }

        #endregion

        #region Methods

        /// <summary>
        /// The browser and launcher openers each have a Uri overload and a string overload.
        /// </summary>
        Task BrowserOpenAsync(Uri uri);
        Task BrowserOpenAsync(string uri);
        Task ComposeAsync(EmailMessage message);
        Task OpenAsync(Uri uri);
        Task OpenAsync(string uri);
        void ShowSettingsUI();

        #endregion
    }
    #endregion
}
