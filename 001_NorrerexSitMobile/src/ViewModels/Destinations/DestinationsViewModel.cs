/*
 * Loads the region and municipality destination lists for a picker page and sends the picked
 * destination to the map. Each emission of the language service rebuilds both groups from the
 * server, so their localized titles and contents follow the current language. The result replaces
 * Destinations as a whole, which raises one property change. Picking an entry hands a copy to the
 * map service, logs it to App Center analytics and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.ViewModels.Destinations.Modeles;
using Newtonsoft.Json;
using Xamarin.Forms;
using Microsoft.AppCenter.Analytics;
using System.Reactive;
using Norrerex.Sit.Mobile.Services.Interfaces;

namespace Norrerex.Sit.Mobile.ViewModels.Destinations
{
    public class DestinationsViewModel : BaseViewModel
    {
        private List<DestinationsGroup> _destinations;
        private IMapService _mapService;
        private readonly ILanguageService _languageService;
        private IServerService _serverService;

        public DestinationsViewModel(INavigationService navigationService, IServerService serverService, IMapService mapService, ILanguageService languageService) : base(navigationService)
        {
            _serverService = serverService;
            _mapService = mapService;
            _languageService = languageService;

            Destinations = new List<DestinationsGroup>();

            // The map receives a new Destination that holds only latitude, longitude, zoom and
            // name. The same copy is serialized to JSON as the analytics payload.
            OpenDestinationCommand = new Command((destination) =>
            {
                var destinationItem = destination as Destination;
                var destinationCopy = new Destination { Lat = destinationItem.Lat, Long = destinationItem.Long, Zoom = destinationItem.Zoom, Name = destinationItem.Name };
                _mapService.MoveToDestination(destinationCopy);

                Analytics.TrackEvent(EventsConstantes.KeyDestinationClicked, new Dictionary<string, string> { { EventsConstantes.JsonValue, JsonConvert.SerializeObject(destinationCopy) } });

                BackCommand.Execute(null);
            });

            _languageService.Language.Subscribe(_ =>
            {
                LoadDestinations().Subscribe(list =>
                {
                    Destinations = list;
                });
            });
        }

        public List<DestinationsGroup> Destinations { get => _destinations; set { _destinations = value; OnPropertyChanged("Destinations"); } }

        public ICommand OpenDestinationCommand { get; set; }

        /// <summary>
        /// The observable is cold: the two requests run only when it is subscribed, one after the
        /// other, regions first. Each list is sorted by Name and wrapped in a group titled by a
        /// localized resource. The result always holds exactly two groups, regions then
        /// municipalities.
        /// </summary>
        private IObservable<List<DestinationsGroup>> LoadDestinations()
        {
            return Observable.FromAsync(async () =>
            {
                var toReturn = new List<DestinationsGroup>();

                var regionsResponse = await _serverService.Get<List<Destination>>(Constantes.ApiRouteRegions, true, true);
                var municipalitiesResponse = await _serverService.Get<List<Destination>>(Constantes.ApiRouteMunicipalites, true, true);

                // A response without data gives an empty group.
                toReturn.Add(new DestinationsGroup(AppResources.Regions, (regionsResponse.Data ?? new List<Destination>()).OrderBy(x => x.Name).ToList()));
                toReturn.Add(new DestinationsGroup(AppResources.Municipalities, (municipalitiesResponse.Data ?? new List<Destination>()).OrderBy(x => x.Name).ToList()));

                return toReturn;
            });
        }
    }
}
