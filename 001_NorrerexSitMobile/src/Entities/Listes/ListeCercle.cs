/*
 * Builds map circles for road visibility conditions. Each circle is centred on the first position
 * decoded from the condition's compressed coordinate string and filled with the condition's
 * colour. The decoder reads the well-known encoded polyline format: characters offset by 63 carry
 * five-bit chunks, which build zigzag-signed deltas scaled by 100000. Conditions without a colour
 * produce no circle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Commun.Enums;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Listes
{
    public class ListeCercle
    {
        public ListeCercle(IEnumerable<ConditionRoutiereMobile> listConditionRoutiereMobile)
        {
            RoadVisibility = new List<Circle>();

            foreach (var conditionRoutiere in listConditionRoutiereMobile)
            {
                var coordinates = Decode(conditionRoutiere.PointVisibilite).FirstOrDefault();

                // For a condition with a colour, PointVisibilite must decode to at least one full
                // position, because First() below throws on an empty sequence.
                if (conditionRoutiere.VisibilityColor != null)
                {
                    // The alpha is given as a percentage and is rescaled to the 0–255 range. The
                    // z-order comes from the shared layer table, not from the condition.
                    var newCircle = new Circle
                    {
                        Center = Decode(conditionRoutiere.PointVisibilite).First(),
                        FillColor = Xamarin.Forms.Color.FromRgba(conditionRoutiere.VisibilityColor.Red,
                                                                 conditionRoutiere.VisibilityColor.Green,
                                                                 conditionRoutiere.VisibilityColor.Blue,
                                                                 (255 * conditionRoutiere.VisibilityColor.AlphaPercentage) / 100),
                        ZIndex = ZIndexer.GetZIndex(LayerEnum.PointVisibilite),
                        StrokeWidth = 1,
                        StrokeColor = Xamarin.Forms.Color.Black
                    };
                    RoadVisibility.Add(newCircle);
                }
            }
        }

        public IList<Circle> RoadVisibility { get; private set; }

        [ExcludeFromCodeCoverage]
        private IEnumerable<Position> Decode(string encodedPoints)
        {
            var polylineChars = encodedPoints.ToCharArray();
            var index = 0;

            var currentLat = 0;
            var currentLng = 0;

            while (index < polylineChars.Length)
            {
                int next5bits;
                var sum = 0;
                var shifter = 0;

                do
                {
                    // Each character minus 63 gives six bits. The low five bits are data, placed
                    // least-significant chunk first, and bit 32 marks that another chunk follows.
                    next5bits = polylineChars[index++] - 63;
                    sum |= (next5bits & 31) << shifter;
                    shifter += 5;
                } while (next5bits >= 32 && index < polylineChars.Length);

                // Stops when the latitude ends on the last character, because no longitude can
                // follow it. That unpaired latitude is dropped.
                if (index >= polylineChars.Length)
                {
                    break;
                }

                // Zigzag decode, where an odd sum means a negative delta. For example, sum 3 gives
                // ~1 = -2, and sum 4 gives 2.
                currentLat += (sum & 1) == 1 ? ~(sum >> 1) : sum >> 1;

                //calculate next longitude

                sum = 0;
                shifter = 0;
                do
                {
                    next5bits = polylineChars[index++] - 63;
                    sum |= (next5bits & 31) << shifter;
                    shifter += 5;
                } while (next5bits >= 32 && index < polylineChars.Length);

                // Unlike the latitude check, a longitude that ends on the last character is kept,
                // so the final pair is still yielded. Only a chunk still flagged to continue stops
                // decoding.
                if (index >= polylineChars.Length && next5bits >= 32)
                {
                    break;
                }

                currentLng += (sum & 1) == 1 ? ~(sum >> 1) : sum >> 1;
                // Divides by 100000 to get degrees, so an accumulated 3850000 becomes 38.5.
                yield return new Position(Convert.ToDouble(currentLat) / 100000.0, Convert.ToDouble(currentLng) / 100000.0);
            }
        }
    }
}
