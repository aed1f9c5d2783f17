/*
 * Fetches the map's icon set in two server calls. The first reads the map description, whose picto
 * types give the icon names. The second fetches the pictures for those names and returns them as a
 * name-to-bitmap dictionary.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Exceptions;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Map
{
    public class Carte
    {
        private IServerService _serverService;

        public Carte(IServerService serverService)
        {
            _serverService = serverService;
        }

        public async Task<IDictionary<string, BitmapDescriptor>> GetIcons()
        {
            var apiResponseCarte = await _serverService.Get<InfoCarte>(Constantes.ApiRouteCarte, true, true);
            // Names keep the order the server lists them, and Select does not drop duplicates.
            var pictoNames = apiResponseCarte.Data.TypePictos.Select(x => x.TypePicto);
            var icons = await _serverService.GetPictures(pictoNames);
            return icons.Data;
        }
    }
}
