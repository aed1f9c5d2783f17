/*
 * Groups icon pins for pictograms by category, creating one list per category the first time that
 * category appears. Pictos that are null, that lack a type, or that have no matching icon are left
 * out.
 */
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Commun.Enums;
using Norrerex.Sit.Mobile.Entities.Tag;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Listes
{
    public class ListePin
    {
        public ListePin(IEnumerable<Picto> pictos, IDictionary<string, BitmapDescriptor> bitmapDescriptorDictionary)
        {
            RoadNetworks = new Dictionary<string, List<Pin>>();

            foreach (Picto picto in pictos)
            {
                // Checking the type before the lookup lets the icon indexer below run without a
                // missing-key exception.
                if (picto?.TypePicto != null && bitmapDescriptorDictionary.ContainsKey(picto.TypePicto))
                {
                    // The Address joins type and id, so type "A" with id 7 gives "A7". The z-order
                    // comes from the picto layer.
                    var newPin = new Pin
                    {
                        Label = string.Empty,
                        Address = picto.TypePicto + picto.Id,
                        Position = new Position(picto.Position.Latitude, picto.Position.Longitude),
                        Icon = bitmapDescriptorDictionary[picto.TypePicto],
                        Tag = new PinTag(picto.TypePicto, picto.Id),
                        ZIndex = ZIndexer.GetZIndex(LayerEnum.Picto)
                    };

                    AddInformation(picto.Categorie, newPin);
                }
            }
        }

        public IDictionary<string, List<Pin>> RoadNetworks { get; }

        /// <summary>
        /// Appends the pin to its category's list, or creates that list on first sight, so pins
        /// within a category keep their input order.
        /// </summary>
        void AddInformation(string categorie, Pin pin)
        {
            if (RoadNetworks.ContainsKey(categorie))
            {
                RoadNetworks[categorie].Add(pin);
            }
            else
            {
                RoadNetworks.Add(categorie, new List<Pin> { pin });
            }
        }
    }
}
