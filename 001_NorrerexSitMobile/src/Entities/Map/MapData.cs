/*
 * Owns the four map data sources and keeps them fresh. The constructor starts one load at once,
 * then a timer reloads every ServerSecondsRefreshRate seconds while the app is in the Normal
 * state. A tick outside Normal sets a flag instead, and the next AppState emission that finds the
 * app back in Normal runs one catch-up load. Each successful load pushes true to DataLoaded, which
 * starts at false; the getters merge pins and polylines from the sources for the given filters.
 */
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Tag;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Map
{
    public class MapData
    {
        private readonly IConfig _config;
        private readonly IServerService _serverService;
        private DateTime _refreshDate;

        public MapData(IServerService serverService, IConfig config)
        {
            _serverService = serverService;
            _config = config;
            Evenements = new Evenements(_serverService);
            Pins = new Pins(_serverService);
            Carte = new Carte(_serverService);
            Routes = new Routes(_serverService);
            DataLoaded = new BehaviorSubject<bool>(false);

            // Subscribing is what starts the work, since Observable.FromAsync defers the async
            // body until subscription.
            LoadMapData().Subscribe((x) => DataLoaded.OnNext(x), (e) => { });

            // refresh timer
            Device.StartTimer(TimeSpan.FromSeconds(_config.ServerSecondsRefreshRate), () =>
            {
                if (_config.AppState.Value == Configs.Config.State.Normal)
                {
                    LoadMapData().Subscribe((x) => DataLoaded.OnNext(x), (e) => { });
                }
                else _needRefresh = true;
                // Returning true keeps the Device timer firing indefinitely.
                return true;
            });

            // if paused then resumed, trigger a map refresh
            _config.AppState.Subscribe((Norrerex.Sit.Mobile.Configs.Config.State state) =>
            {
                // The flag is set only by a skipped timer tick, so a state change with no missed
                // tick triggers no extra load.
                if (_needRefresh && _config.AppState.Value == Norrerex.Sit.Mobile.Configs.Config.State.Normal)
                {
                    LoadMapData().Subscribe((x) => DataLoaded.OnNext(x), (e) => { });
                    _needRefresh = false;
                }
            });
        }

        public BehaviorSubject<bool> DataLoaded { get; private set; }

        /// <summary>
        /// Stays null until a fetch succeeds, so a failed icon fetch is retried on the next load;
        /// once set, every later load reuses it.
        /// </summary>
        private IDictionary<string, BitmapDescriptor> _icons { get; set; }
        private bool _needRefresh { get; set; }
        private IDisposable _subscription { get; set; }

        private Carte Carte { get; set; }

        private Evenements Evenements { get; set; }

        private Pins Pins { get; set; }

        private Routes Routes { get; set; }

        public IEnumerable<Pin> GetPins(IEnumerable<string> filters)
        {
            // Static pins come first, followed by warning pins for the same filters.
            return Pins.GetPinsPerFilters(filters).Concat(Evenements.GetWarningsPinsPerFilters(filters));
        }

        public IEnumerable<Polyline> GetPolylines(IEnumerable<string> filters)
        {
            return Routes.GetPolylinesPerFilters(filters).Concat(Evenements.GetVisibleWarningsPolylinesPerFilters(filters));
        }

        public Polyline GetSelectedPolyline(PinTag pinTag)
        {
            return Evenements.GetInvisiblePolyline(pinTag);
        }

        public IEnumerable<Circle> GetVisibility()
        {
            return Routes.GetCircles();
        }

        private IObservable<bool> LoadMapData()
        {
            return Observable.FromAsync(async () =>
            {
                if (_icons == null)
                    _icons = await Carte.GetIcons();

                var listTasks = new List<Task>
                {
                    Pins.LoadPins(_icons),
                    Evenements.LoadWarnings(_icons),
                    Routes.LoadMap(),
                };
                // The three loads run in parallel; if any fails, the observable errors, the
                // subscribers drop the error and DataLoaded gets no value for this run.
                await Task.WhenAll(listTasks);

                // Recorded in UTC only once all three loads have succeeded.
                _refreshDate = DateTime.UtcNow;
                return true;
            });
        }
    }
}
