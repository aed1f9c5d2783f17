/*
 * Persisted settings contract covering the installation id, first-start flag, timestamps, last
 * location, map type, language, theme, notification preferences, saved filters and favorite
 * cameras. Saved cameras also flow through a Subject, so changes can be observed. The Track
 * methods take collections to record. The Split methods break a collection into a sequence of
 * sub-sequences.
 */
using Plugin.Settings.Abstractions;
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Essentials;
using System.Reactive.Subjects;
using System.Globalization;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using System;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface ISettingService
    {
        #region Properties
        string InstallationId { get; set; }
        /// <summary>
        /// Uses the same int-to-int-list shape that INotificationSettingService uses for enabled
        /// notifications.
        /// </summary>
        IDictionary<int, List<int>> DictionaryEnabledNotifications { get; set; }
        bool IsFirstStart { get; set; }
        string TemplateKeyFavorites { get; set; }
        DateTime LastEmptyCache { get; set; }
        DateTime LastAdShowed { get; set; }
        Location LastLocation { get; set; }
        string SelectedWarningRegion { get; set; }
        DateTime LastMessageRead { get; set; }
        NotificationsModel NotificationsModel { get; set; }
        IEnumerable<FavoritesCameras> SavedCameras { get; set; }
        /// <summary>
        /// A plain Subject has no current value, so subscribers see only emissions made after they
        /// subscribe.
        /// </summary>
        Subject<IEnumerable<FavoritesCameras>> SavedCamerasSubject { get; }
        IEnumerable<string> SavedFilters { get; set; }
        MapType SavedMapType { get; set; }
        CultureInfo SavedLanguage { get; set; }
        Theme SavedTheme { get; set; }
        #endregion

        #region Methods

        void TrackFilters(IEnumerable<string> filters);
        void TrackCameras(IEnumerable<FavoritesCameras> cameras);
        void TrackRegions(IDictionary<int, List<int>> regions);
        IEnumerable<IEnumerable<string>> SplitFilters(IEnumerable<string> filters);
        IEnumerable<IEnumerable<FavoritesCameras>> SplitCameras(IEnumerable<FavoritesCameras> cameras);

        #endregion
    }
}
