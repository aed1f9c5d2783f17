/*
 * Set-style helpers over map polylines keyed by their tags. ExceptPolylines returns those in the
 * first sequence with no matching key in the second, and FindPolyline looks one up by tag id and
 * route type.
 */
using Norrerex.Sit.Mobile.Entities.Tag;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Extensions
{
    public static class ListExtension
    {
        public static IEnumerable<Polyline> ExceptPolylines(this IEnumerable<Polyline> polylines, IEnumerable<Polyline> comparedPolylines)
        {
            var returnValue = new List<Polyline>();

            var dictionaryPolylines = DictionnaryPolylinesBuilder(polylines);
            var dictionaryComparedPolylines = DictionnaryPolylinesBuilder(comparedPolylines);

            foreach (var key in dictionaryPolylines.Keys)
            {
                if (!dictionaryComparedPolylines.ContainsKey(key))
                    returnValue.Add(dictionaryPolylines[key]);
            }

            return returnValue;
        }

        public static Polyline FindPolyline(this IEnumerable<Polyline> polylines, PolylineTag searchedTag)
        {
            foreach (var polyline in polylines)
            {
                // A direct cast, so a polyline whose Tag is not a PolylineTag throws here instead
                // of being skipped; null is returned when nothing matches.
                var polylineTag = (PolylineTag)polyline.Tag;
                if (polylineTag.Id == searchedTag.Id && polylineTag.TypeRoute == searchedTag.TypeRoute)
                    return polyline;
            }
            return null;
        }

        /// <summary>
        /// Keys each polyline by its route type plus a summed hash of its tag, stroke width, colour
        /// and z-index. Polylines with equal keys collapse to the last one seen, so duplicates in
        /// the input appear once in the result.
        /// </summary>
        private static Dictionary<Tuple<string, int>, Polyline> DictionnaryPolylinesBuilder(IEnumerable<Polyline> polylines)
        {
            var dictionary = new Dictionary<Tuple<string, int>, Polyline>();
            foreach (var polyline in polylines)
            {
                var polylineTag = PolylineTag.Cast(polyline.Tag);
                var tuple = Tuple.Create(polylineTag.TypeRoute, polylineTag.GetHashCode() + polyline.StrokeWidth.GetHashCode() + polyline.StrokeColor.GetHashCode() + polyline.ZIndex.GetHashCode());
                dictionary[tuple] = polyline;
            }
            return dictionary;
        }
    }
}
