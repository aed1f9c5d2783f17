/*
 * Converts events, grouped under string keys, into map shapes kept in two dictionaries with the
 * same keys. Each event's lines become clickable polylines, and each of its pictograms becomes an
 * icon pin. Every input key gets an entry in both dictionaries, even when its events yield
 * nothing.
 */
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Commun.Enums;
using Norrerex.Sit.Mobile.Entities.Tag;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Listes
{
    public class ListeEvenement
    {
        public ListeEvenement(Dictionary<string, List<EvenementMobile>> dictEvenementMobile, IDictionary<string, BitmapDescriptor> dictionaryBitmapDescriptor)
        {
            RoadWarningPolylines = new Dictionary<string, List<Polyline>>();
            RoadWarningPins = new Dictionary<string, List<Pin>>();

            foreach (string key in dictEvenementMobile.Keys)
            {
                // Both lists are created before the key's events are read, so a key with no lines
                // or pictos still maps to an empty list.
                RoadWarningPolylines.Add(key, new List<Polyline>());
                RoadWarningPins.Add(key, new List<Pin>());

                foreach (var evenement in dictEvenementMobile[key])
                {
                    foreach (Ligne ligne in evenement.Lignes)
                    {
                        // The alpha is given as a percentage and rescaled to 0–255. Width and
                        // z-order come from each line's own data, not from the layer table.
                        var newPolyline = new Polyline
                        {
                            StrokeColor = Xamarin.Forms.Color.FromRgba(ligne.CouleurChaussee.Red, ligne.CouleurChaussee.Green, ligne.CouleurChaussee.Blue, (255 * ligne.CouleurChaussee.AlphaPercentage) / 100),
                            StrokeWidth = (float)ligne.StrokeWidth,
                            ZIndex = ligne.ZIndex,
                            IsClickable = true
                        };

                        for (int index = 0; index < ligne.Points.Count; index++)
                        {
                            newPolyline.Positions.Add(new Position(ligne.Points[index].Latitude, ligne.Points[index].Longitude));
                        }
                        // Tags the polyline with the line id and the owning event's visibility
                        // flag.
                        newPolyline.Tag = new PolylineTag(ligne.Id, evenement.IsVisible);
                        RoadWarningPolylines[key].Add(newPolyline);
                    }
                    foreach (Picto picto in evenement.Pictos)
                    {
                        // The icon indexer throws KeyNotFoundException when a picto type has no
                        // icon. This differs from ListePin, which skips such pictos. The Address
                        // joins type and id into one string.
                        var newPin = new Pin
                        {
                            Position = new Position(picto.Position.Latitude, picto.Position.Longitude),
                            ZIndex = ZIndexer.GetZIndex(LayerEnum.AvertissementPicto),
                            Icon = dictionaryBitmapDescriptor[picto.TypePicto],
                            Label = string.Empty,
                            Address = picto.TypePicto + picto.Id,
                            Tag = new PinTag(picto.TypePicto, picto.Id),
                        };

                        RoadWarningPins[key].Add(newPin);
                    }
                }
            }
        }

        public IDictionary<string, List<Pin>> RoadWarningPins { get; private set; }
        public IDictionary<string, List<Polyline>> RoadWarningPolylines { get; private set; }
    }
}
