/*
 * Loads road lines, their colour entries and road visibility conditions from the server. From
 * these it builds coloured polylines grouped by category and visibility circles. LoadMap must
 * complete before GetCircles or GetPolylinesPerFilters, since both read the lists it creates.
 */
using System.Collections.Generic;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Listes;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Map
{
    public class Routes
    {
        ListeCercle _listeCercle;
        ListeRoute _listeRoute;
        IServerService _serverService;

        public Routes(IServerService serverService)
        {
            _serverService = serverService;
        }

        public IEnumerable<Circle> GetCircles()
        {
            return _listeCercle.RoadVisibility;
        }

        /// <summary>
        /// Unknown filter keys are skipped, and the polylines of each matching category are
        /// appended in filter order.
        /// </summary>
        public IEnumerable<Polyline> GetPolylinesPerFilters(IEnumerable<string> filters)
        {
            var polylinesGeneral = new List<Polyline>();

            foreach (var filter in filters)
            {
                if (_listeRoute.RoadConditions.ContainsKey(filter))
                {
                    polylinesGeneral.AddRange(_listeRoute.RoadConditions[filter]);
                }
            }

            return polylinesGeneral;
        }

        public async Task LoadMap()
        {
            // ToTask turns each observable into a task, so the three requests run concurrently and
            // can be awaited together.
            var routeApi = _serverService.Get<List<Ligne>>(Constantes.ApiRouteLignes, true, true).ToTask();
            var circleApi = _serverService.Get<List<ConditionRoutiereMobile>>(Constantes.ApiRouteConditionsRoutieres, true).ToTask();
            var couleursApi = _serverService.Get<List<CouleurLigne>>(Constantes.ApiRouteCouleursChaussee, true).ToTask();

            // If any request fails, the exception surfaces here, before either list is replaced,
            // and the previous lists stay in place.
            await Task.WhenAll(routeApi, circleApi, couleursApi);

            // The route list needs both the lines and the colours, while the circles need only the
            // conditions.
            _listeRoute = new ListeRoute(routeApi.Result.Data, couleursApi.Result.Data);
            _listeCercle = new ListeCercle(circleApi.Result.Data);
        }
    }
}
