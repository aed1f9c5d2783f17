/*
 * Holds the map's display state as Rx subjects that map views observe: road-network pins,
 * condition polylines, visibility circles, traffic and map type. The data comes from a MapData
 * built at construction; once it signals loaded, the lists are cleared and refilled from the saved
 * filters. Filter changes arrive as lists of names to add and remove, and each update publishes a
 * new list. Events of the static ContainerMap are forwarded into the click subjects, and camera
 * zoom decides whether road-network pins are shown.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.Maps;
using Norrerex.Sit.Mobile.Entities.Map;
using Norrerex.Sit.Mobile.Entities.Tag;
using Norrerex.Sit.Mobile.Extensions;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class MapService : IMapService
    {
        public MapService(IServerService serverService,
            ISettingService settingService,
            IConfig config)
        {
            _serverService = serverService;
            _config = config;
            _settingService = settingService;

            _pinsVisible = true;

            RoadNetwork = new BehaviorSubject<List<Pin>>(new List<Pin>());
            MapType = new BehaviorSubject<MapType>(Xamarin.Forms.GoogleMaps.MapType.Street);
            ShowTraffic = new BehaviorSubject<bool>(false);
            RoadCondition = new BehaviorSubject<List<Polyline>>(new List<Polyline>());
            RoadVisibility = new BehaviorSubject<List<Circle>>(new List<Circle>());
            Destination = new Subject<Destination>();
            PinClicked = new Subject<IEnumerable<Pin>>();
            MapClicked = new Subject<Pin>();
            PolylineClicked = new Subject<Polyline>();

            // Called after the subjects are created because its handler reads and publishes to
            // them.
            LoadMapData();

            // A cluster tap reports all its pins and a single pin tap a one-item list, so
            // subscribers handle both the same way.
            ContainerMap.ClusterClickedEvent += (sender, e) =>
            {
                PinClicked.OnNext(e.Pins);
            };

            ContainerMap.PinClickedEvent += (sender, e) =>
            {
                PinClicked.OnNext(new List<Pin> { e.Pin });
            };

            ContainerMap.PolylineClickedEvent += (sender, e) =>
            {
                PolylineClicked.OnNext(e.Polyline);
            };

            ContainerMap.CameraIdledEvent += CameraIdledEvent;
        }

        public Subject<Destination> Destination { get; set; }

        public Subject<Pin> MapClicked { get; }

        public BehaviorSubject<MapType> MapType { get; set; }

        public Subject<IEnumerable<Pin>> PinClicked { get; }

        public Subject<Polyline> PolylineClicked { get; }

        public BehaviorSubject<List<Polyline>> RoadCondition { get; private set; }

        public BehaviorSubject<List<Pin>> RoadNetwork { get; private set; }

        public BehaviorSubject<List<Circle>> RoadVisibility { get; private set; }

        public BehaviorSubject<bool> ShowTraffic { get; set; }

        public void AddAndRemoveConditions(IEnumerable<string> conditionToAdd, IEnumerable<string> conditionToRemove)
        {
            // Calls are ignored until map data has loaded; the load handler replays the saved
            // filters afterwards.
            if (!_mapData.DataLoaded.Value)
            {
                return;
            }

            var polylinesToAdd = _mapData.GetPolylines(conditionToAdd);
            var polylinesToRemove = _mapData.GetPolylines(conditionToRemove);
            // Polylines for removed conditions are taken out of the current list, and those for
            // added ones are put in front. For example, current [a,b] with a removed and c added
            // gives [c,b].
            var polylines = RoadCondition.Value.ExceptPolylines(polylinesToRemove);

            // The road-condition category controls the visibility circles; if it is in both lists,
            // adding wins.
            if (conditionToAdd.Contains(Commun.Constantes.ConditionRoutiereConstantes.Categorie))
            {
                var visibilityCircles = _mapData.GetVisibility();
                RoadVisibility.OnNext(visibilityCircles.ToList());
            }
            else if (conditionToRemove.Contains(Commun.Constantes.ConditionRoutiereConstantes.Categorie))
            {
                // The list is cleared in place and then a copy is published, so subscribers
                // receive a new, empty list object.
                RoadVisibility.Value.Clear();
                RoadVisibility.OnNext(RoadVisibility.Value.ToList());
            }

            if (conditionToAdd.Contains(Commun.Constantes.CirculationConstantes.Categorie))
            {
                ShowTraffic.OnNext(true);
            }
            else if (conditionToRemove.Contains(Commun.Constantes.CirculationConstantes.Categorie))
            {
                ShowTraffic.OnNext(false);
            }

            if (conditionToAdd.Count() > 0 || conditionToRemove.Count() > 0)
            {
                RoadCondition.OnNext(polylinesToAdd.Concat(polylines).ToList());
            }
        }

        public void AddAndRemoveRoadNetwork(IEnumerable<string> filterToAdd, IEnumerable<string> filterToRemove)
        {
            // While zoomed out, pins are hidden and filter changes are dropped; they are reapplied
            // from the saved filters when zooming back in.
            if (!_mapData.DataLoaded.Value || !_pinsVisible)
            {
                return;
            }

            var pinsToAdd = _mapData.GetPins(filterToAdd);
            var pinsToRemove = _mapData.GetPins(filterToRemove);
            // Except also drops duplicate pins from the current list; new pins are appended after
            // the kept ones.
            var pins = RoadNetwork.Value.Except(pinsToRemove);

            if (filterToAdd.Count() > 0 || filterToRemove.Count() > 0)
            {
                RoadNetwork.OnNext(pins.Concat(pinsToAdd).ToList());
            }
        }

        public void ChangeMapType(MapType mapType)
        {
            _settingService.SavedMapType = mapType;
            MapType.OnNext(mapType);
        }

        public void MoveToDestination(Destination destination)
        {
            Destination.OnNext(destination);
        }

        public Polyline ShowWarningCondition(PinTag pinTag)
        {
            return _mapData.GetSelectedPolyline(pinTag);
        }

        private static readonly int MIN_ZOOM = 7;

        private readonly IConfig _config;
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private MapData _mapData;
        private bool _pinsVisible;

        private void CameraIdledEvent(object sender, Event.CameraIdledEventArgs CameraIdledEventArgs)
        {
            // Below zoom 7, pins are hidden and an empty list is published only if some were
            // shown. At exactly 7 nothing changes; above it, pins are reloaded only if the list is
            // empty.
            if (CameraIdledEventArgs.Position.Zoom < MIN_ZOOM)
            {
                _pinsVisible = false;
                if (RoadNetwork.Value.Count != 0)
                {
                    RoadNetwork.OnNext(new List<Pin>());
                }
            }
            else
            {
                if (RoadNetwork.Value.Count == 0 && CameraIdledEventArgs.Position.Zoom > MIN_ZOOM)
                {
                    _pinsVisible = true;
                    // Reloads all saved filters. _pinsVisible must be set first, or the call
                    // returns early.
                    AddAndRemoveRoadNetwork(_settingService.SavedFilters, new List<string>());
                }
            }
        }

        private void LoadMapData()
        {
            _mapData = new MapData(_serverService, _config);
            _mapData.DataLoaded.Subscribe(x =>
           {
               // Clearing in place first means the following calls start from empty lists, so a
               // reload does not duplicate items.
               RoadCondition.Value.Clear();
               RoadNetwork.Value.Clear();
               RoadVisibility.Value.Clear();
               MapType.OnNext(_settingService.SavedMapType);
               AddAndRemoveRoadNetwork(_settingService.SavedFilters, new List<string>());
               AddAndRemoveConditions(_settingService.SavedFilters, new List<string>());
           });
        }
    }
}
