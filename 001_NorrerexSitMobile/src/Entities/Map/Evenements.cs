/*
 * Holds the road-warning pins and polylines built from the events feed, grouped by filter key, and
 * answers map queries against them. LoadWarnings must finish before any getter is called: every
 * getter reads the list it creates, and that list is null until then. Each load replaces the whole
 * list, so the getters see the most recently fetched set.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Listes;
using Norrerex.Sit.Mobile.Entities.Tag;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Map
{
    public class Evenements
    {
        private ListeEvenement _listeEvenement;
        private IServerService _serverService;

        public Evenements(IServerService serverService)
        {
            _serverService = serverService;
        }

        /// <summary>
        /// Walks every filter group for the first polyline whose tag id matches the pin and whose
        /// tag is marked hidden. It returns a new Polyline with the same style, the same tag
        /// reference and the same points, so the stored polyline itself is not handed out. With no
        /// match it returns an empty Polyline rather than null.
        /// </summary>
        public Polyline GetInvisiblePolyline(PinTag pinTag)
        {
            foreach (var filter in _listeEvenement.RoadWarningPolylines.Keys)
            {
                foreach (var polyline in _listeEvenement.RoadWarningPolylines[filter])
                {
                    var polylineTag = PolylineTag.Cast(polyline.Tag);
                    if (pinTag.Id == polylineTag.Id && !polylineTag.IsVisible)
                    {
                        var copyPolyline = new Polyline
                        {
                            StrokeColor = polyline.StrokeColor,
                            StrokeWidth = polyline.StrokeWidth,
                            ZIndex = polyline.ZIndex,
                            IsClickable = polyline.IsClickable,
                            Tag = polyline.Tag
                        };

                        // Points are added one by one into the new polyline's own position list,
                        // so the copy does not share the stored polyline's list.
                        polyline.Positions.ToList().ForEach((position) => copyPolyline.Positions.Add(position));
                        return copyPolyline;
                    }
                }
            }
            return new Polyline();
        }

        /// <summary>
        /// Filters absent from the loaded groups are skipped, and only polylines whose tag is
        /// marked visible are kept. A filter named twice adds its polylines twice.
        /// </summary>
        public IEnumerable<Polyline> GetVisibleWarningsPolylinesPerFilters(IEnumerable<string> filters)
        {
            var returnValue = new List<Polyline>();
            foreach (var filter in filters)
            {
                if (_listeEvenement.RoadWarningPolylines.ContainsKey(filter))
                {
                    returnValue.AddRange(_listeEvenement.RoadWarningPolylines[filter].Where(x => PolylineTag.Cast(x.Tag).IsVisible));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Same walk as for polylines but with no visibility check, so every pin of each known
        /// filter is returned; repeated filters repeat their pins.
        /// </summary>
        public IEnumerable<Pin> GetWarningsPinsPerFilters(IEnumerable<string> filters)
        {
            var returnValue = new List<Pin>();
            foreach (var filter in filters)
            {
                if (_listeEvenement.RoadWarningPins.ContainsKey(filter)) returnValue.AddRange(_listeEvenement.RoadWarningPins[filter]);
            }
            return returnValue;
        }

        public async Task LoadWarnings(IDictionary<string, BitmapDescriptor> icons)
        {
            var apiResponseEvents = await _serverService.Get<Dictionary<string, List<EvenementMobile>>>(Constantes.ApiRouteEvenements, true, false);
            // The list is replaced only after the await succeeds, so a failed fetch leaves the
            // previous warnings in place.
            _listeEvenement = new ListeEvenement(apiResponseEvents.Data, icons);
        }
    }
}
