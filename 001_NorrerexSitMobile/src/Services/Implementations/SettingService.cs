/*
 * Persists user preferences in an injected key-value settings store. Complex values are stored as
 * JSON strings and dates are marked as UTC. Getters deserialize on every read, so each call
 * returns a new object, and a missing key falls back to a serialized default. Most setters also
 * send an analytics event with the new value, and large collections are split into chunks first so
 * each event property stays small. Saved camera changes are also pushed to subscribers through a
 * subject.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Essentials;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class SettingService : ISettingService
    {
        /// <summary>
        /// Backs every setting here except SelectedWarningRegion, which is held only in memory.
        /// </summary>
        private readonly ISettings _settings;

        public SettingService(ISettings settings)
        {
            _settings = settings;
            // The subject is created once per service, so a subscriber taken from the property
            // keeps receiving every later save.
            SavedCamerasSubject = new Subject<IEnumerable<FavoritesCameras>>();
        }

        public IDictionary<int, List<int>> DictionaryEnabledNotifications
        {
            // When the key is absent, the default dictionary is serialized only to be parsed back.
            // Each read returns a new dictionary, so changing it saves nothing until it is
            // assigned back.
            get => JsonConvert.DeserializeObject<Dictionary<int, List<int>>>(_settings.GetValueOrDefault("DictionaryEnabledNotifications", JsonConvert.SerializeObject(Constantes.DefaultEnabledNotifications)));
            set
            {
                _settings.AddOrUpdateValue("DictionaryEnabledNotifications", JsonConvert.SerializeObject(value));
                // Tracking runs after the value is stored.
                TrackRegions(value);
            }
        }

        public bool IsFirstStart
        {
            get => _settings.GetValueOrDefault<bool>("IsFirstStart", true);
            set => _settings.AddOrUpdateValue("IsFirstStart", value);
        }

        public string InstallationId
        {
            // Returns an empty string until an id has been stored.
            get => _settings.GetValueOrDefault<string>("InstallationId", "");
            set
            {
                _settings.AddOrUpdateValue("InstallationId", value);
                Analytics.TrackEvent("InstallationId", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, value.ToString() }
                });
            }
        }

        public DateTime LastEmptyCache
        {
            // DateTime.MinValue stands for never set. The kind is forced to Utc on write and on
            // read, so callers must pass UTC times; a local time would be kept unchanged but
            // labelled UTC.
            get => DateTime.SpecifyKind(_settings.GetValueOrDefault<DateTime>("LastEmptyCache", DateTime.MinValue), DateTimeKind.Utc);
            set => _settings.AddOrUpdateValue("LastEmptyCache", DateTime.SpecifyKind(value, DateTimeKind.Utc));
        }

        public DateTime LastAdShowed
        {
            get => DateTime.SpecifyKind(_settings.GetValueOrDefault<DateTime>("LastAdShowed", DateTime.MinValue), DateTimeKind.Utc);
            set => _settings.AddOrUpdateValue("LastAdShowed", DateTime.SpecifyKind(value, DateTimeKind.Utc));
        }

        public Location LastLocation
        {
            // Falls back to the TroisRivieres coordinates when nothing has been saved.
            get => JsonConvert.DeserializeObject<Location>(_settings.GetValueOrDefault("LastLocation", JsonConvert.SerializeObject(new Location(Constantes.TroisRivieres.Latitude, Constantes.TroisRivieres.Longitude))));

            set
            {
                // A null value is replaced by the same fallback before it is stored.
                value ??= new Location(Constantes.TroisRivieres.Latitude, Constantes.TroisRivieres.Longitude);
                _settings.AddOrUpdateValue("LastLocation", JsonConvert.SerializeObject(value));
            }
        }

        public DateTime LastMessageRead
        {
            get => DateTime.SpecifyKind(_settings.GetValueOrDefault<DateTime>("LastMessageRead", DateTime.MinValue), DateTimeKind.Utc);
            set
            {
                _settings.AddOrUpdateValue("LastMessageRead", DateTime.SpecifyKind(value, DateTimeKind.Utc));
                Analytics.TrackEvent("LastMessageRead", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, value.ToString() }
                });
            }
        }
        public CultureInfo SavedLanguage
        {
            get => JsonConvert.DeserializeObject<CultureInfo>(_settings.GetValueOrDefault("SavedLanguage", JsonConvert.SerializeObject(Constantes.DefaultCulture)));
            set
            {
                _settings.AddOrUpdateValue("SavedLanguage", JsonConvert.SerializeObject(value));
                Analytics.TrackEvent("SavedLanguage", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, value.ToString() }
                });
            }
        }

        public Theme SavedTheme
        {
            get => JsonConvert.DeserializeObject<Theme>(_settings.GetValueOrDefault("SavedTheme", JsonConvert.SerializeObject(Theme.Light)));
            set
            {
                _settings.AddOrUpdateValue("SavedTheme", JsonConvert.SerializeObject(value));
                Analytics.TrackEvent("SavedTheme", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, value.ToString() }
                });
            }
        }

        public NotificationsModel NotificationsModel
        {
            get => JsonConvert.DeserializeObject<NotificationsModel>(_settings.GetValueOrDefault("NotificationsModel", JsonConvert.SerializeObject(Constantes.DefaultNotificationsModel)));
            set
            {
                _settings.AddOrUpdateValue("NotificationsModel", JsonConvert.SerializeObject(value));
                // The summary reads NotificationsModel back from the store just after the save. It
                // sends only the three flags and the whole hours of the start and end times, so a
                // start of 22:30 is reported as 22.
                Analytics.TrackEvent("NotificationsModel", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, JsonConvert.SerializeObject(new { NotificationsModel.IsGeneralNotifcationsEnabled, NotificationsModel.IsWarningsNotifcationsEnabled, NotificationsModel.IsRoadworksNotifcationsEnabled, StartTime = NotificationsModel.StartTime.Hours, EndTime = NotificationsModel.EndTime.Hours }) }
                });
            }
        }

        public IEnumerable<FavoritesCameras> SavedCameras
        {
            // A missing key yields an empty list, not null.
            get { return JsonConvert.DeserializeObject<List<FavoritesCameras>>(_settings.GetValueOrDefault("SavedCameras", JsonConvert.SerializeObject(new List<FavoritesCameras>()))); }
            set
            {
                _settings.AddOrUpdateValue("SavedCameras", JsonConvert.SerializeObject(value));
                // OnNext runs subscribers synchronously with the sequence that was just stored,
                // before any analytics event is sent.
                SavedCamerasSubject.OnNext(value);
                TrackCameras(value);
            }
        }

        public Subject<IEnumerable<FavoritesCameras>> SavedCamerasSubject { get; }
        /// <summary>
        /// Not persisted, so the value resets whenever a new service is created.
        /// </summary>
        public string SelectedWarningRegion { get; set; }
        public string TemplateKeyFavorites
        {
            get => _settings.GetValueOrDefault<string>("TemplateKeyFavorites", Constantes.ListTemplateFavorites);
            set => _settings.AddOrUpdateValue("TemplateKeyFavorites", value);
        }

        public IEnumerable<string> SavedFilters
        {
            // Read and write both pass Constantes.SavedCategories as the settings file name. The
            // two must match, or the saved list is not found and the default is returned.
            get => JsonConvert.DeserializeObject<List<string>>(_settings.GetValueOrDefault("SavedFilters", JsonConvert.SerializeObject(Constantes.SavedFilters), Constantes.SavedCategories));
            set
            {
                _settings.AddOrUpdateValue("SavedFilters", JsonConvert.SerializeObject(value), Constantes.SavedCategories);
                TrackFilters(value);
            }
        }
        public MapType SavedMapType
        {
            // Stored as an int. An unknown int still casts to MapType without error.
            get => (MapType)_settings.GetValueOrDefault("SavedMapType", (int)MapType.Street);
            set
            {
                _settings.AddOrUpdateValue("SavedMapType", (int)value);
                Analytics.TrackEvent("SavedMapType", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, value.ToString() }
                });
            }
        }

        /// <summary>
        /// Sends one SavedCameras event per chunk of CamerasPerProperty cameras, all under the same
        /// property key. With a chunk size of 10, for example, 25 cameras give three events of 10,
        /// 10 and 5 ids. An empty list sends nothing, and an Id that is not numeric makes int.Parse
        /// throw.
        /// </summary>
        public void TrackCameras(IEnumerable<FavoritesCameras> cameras)
        {
            var groupedCameras = SplitCameras(cameras).ToList();
            for (var i = 0; i < groupedCameras.Count; i++)
            {
                Analytics.TrackEvent("SavedCameras", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue, JsonConvert.SerializeObject(groupedCameras[i].Select(x => int.Parse(x.Id))) }
                });
            }
        }

        /// <summary>
        /// Unlike cameras, the property key here is EventsConstantes.JsonValue followed by the
        /// chunk index, but the code still sends one event per chunk.
        /// </summary>
        public void TrackFilters(IEnumerable<string> filters)
        {
            var groupedFilters = SplitFilters(filters).ToList();
            for (var i = 0; i < groupedFilters.Count; i++)
            {

                Analytics.TrackEvent("SavedFilters", new Dictionary<string, string> {
                    { EventsConstantes.JsonValue + i.ToString(), JsonConvert.SerializeObject(groupedFilters[i].Select(filter => filter)) }
                });
            }
        }

        /// <summary>
        /// Adds one property per region key. A list longer than RoadsPerProperty is halved: the
        /// first half goes to the main event and the rest to an extra event, which is sent only if
        /// some region was split. With 7 ids and a limit of 5, Take(3) and Skip(3) give 3 and 4
        /// ids.
        /// </summary>
        public void TrackRegions(IDictionary<int, List<int>> regions)
        {
            var properties = new Dictionary<string, string>();
            var extraProperties = new Dictionary<string, string>();
            foreach (var item in regions)
            {
                if (item.Value.Count > EventsConstantes.RoadsPerProperty)
                {

                    properties.Add(item.Key.ToString(), JsonConvert.SerializeObject(item.Value.Take(item.Value.Count / 2)));
                    extraProperties.Add(item.Key.ToString(), JsonConvert.SerializeObject(item.Value.Skip(item.Value.Count / 2)));
                }
                else
                {
                    properties.Add(item.Key.ToString(), JsonConvert.SerializeObject(item.Value));
                }
            }

            Analytics.TrackEvent("DictionaryEnabledNotifications", properties);

            if (extraProperties.Any())
            {
                Analytics.TrackEvent("DictionaryEnabledNotificationsExtra", extraProperties);
            }
        }

        /// <summary>
        /// GroupBy keys each item by a running counter divided by CamerasPerProperty, which gives
        /// consecutive chunks in order. The counter is captured by the lambda and GroupBy is
        /// deferred, so enumerating the result a second time would continue the counter and shift
        /// the chunk boundaries. TrackCameras enumerates it once, through ToList.
        /// </summary>
        public IEnumerable<IEnumerable<FavoritesCameras>> SplitCameras(IEnumerable<FavoritesCameras> cameras)
        {
            var i = 0;
            return cameras.GroupBy(x => i++ / EventsConstantes.CamerasPerProperty);
        }

        /// <summary>
        /// Uses the same counter-based chunking with FiltersPerProperty. With a size of 3, for
        /// example, a, b, c, d become [a, b, c] and [d].
        /// </summary>
        public IEnumerable<IEnumerable<string>> SplitFilters(IEnumerable<string> filters)
        {
            var i = 0;
            return filters.GroupBy(x => i++ / EventsConstantes.FiltersPerProperty);
        }
    }
}
