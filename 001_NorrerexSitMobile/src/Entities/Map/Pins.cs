/*
 * Fetches static and refreshable pictograms from the server, merges them, and groups them into
 * pins by category. It then serves the pins for a set of category filters. LoadPins must complete
 * before GetPinsPerFilters, which reads the grouping that LoadPins creates.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Listes;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Map
{
    public class Pins
    {
        IDictionary<string, BitmapDescriptor> _icons;
        ListePin _listePin;
        IServerService _serverService;

        public Pins(IServerService serverService)
        {
            _serverService = serverService;

        }

        /// <summary>
        /// Concatenates the pins for each filter in filter order. Unknown filters are ignored, and
        /// a repeated filter adds its pins twice.
        /// </summary>
        public IEnumerable<Pin> GetPinsPerFilters(IEnumerable<string> filters)
        {
            var pins = new List<Pin>();

            foreach (var filter in filters)
            {
                if (_listePin.RoadNetworks.ContainsKey(filter))
                {
                    pins.AddRange(_listePin.RoadNetworks[filter]);
                }
            }

            return pins;
        }

        public async Task LoadPins(IDictionary<string, BitmapDescriptor> icons)
        {
            // The two requests run one after the other. The refreshable list is then appended to
            // the static list's Data, so static pins come first.
            var pictosResponse = await _serverService.Get<List<Picto>>(Constantes.ApiRouteStaticPictos, true, true);

            var pictosRefreshableResponse = await _serverService.Get<List<Picto>>(Constantes.ApiRouteRefreshablePictos, true);

            pictosResponse.Data.AddRange(pictosRefreshableResponse.Data);

            // Replaces the whole previous grouping, so after a reload only pins from the latest
            // responses remain.
            _listePin = new ListePin(pictosResponse.Data, icons);

        }
    }
}
