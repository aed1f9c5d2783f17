/*
 * Builds clickable polylines for road lines and groups them by the line's category. Each polyline
 * is styled by a colour entry that shares the line's category and id. A line with no matching
 * colour entry produces no polyline, and one with several matches produces one overlapping
 * polyline per match.
 */
using System.Collections.Generic;
using System.Linq;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Entities.Tag;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Entities.Listes
{
    public class ListeRoute
    {
        public ListeRoute(IEnumerable<Ligne> routes, IEnumerable<CouleurLigne> couleurLignes)
        {
            RoadConditions = new Dictionary<string, List<Polyline>>();
            foreach (var route in routes)
            {
                // The Where scans every colour entry for each route, so the cost grows with routes
                // times colours, and couleurLignes is enumerated again for each route.
                foreach (var couleur in couleurLignes.Where(couleur => couleur.Categorie == route.Categorie && couleur.Id == route.Id))
                {
                    // Style comes from the colour entry and geometry from the route. The alpha
                    // percentage is rescaled to 0–255, and the tag holds the route's id and
                    // category.
                    var polyline = new Polyline
                    {
                        StrokeColor = Xamarin.Forms.Color.FromRgba(couleur.CouleurChaussee.Red,
                                                                   couleur.CouleurChaussee.Green,
                                                                   couleur.CouleurChaussee.Blue,
                                                                   (255 * couleur.CouleurChaussee.AlphaPercentage) / 100),
                        StrokeWidth = (float)couleur.CouleurChaussee.LineWidth,
                        ZIndex = couleur.ZIndex,
                        IsClickable = true,
                        Tag = new PolylineTag(route.Id, route.Categorie)
                    };

                    // Points are copied in order, so the polyline follows the route's point
                    // sequence.
                    for (int index = 0; index < route.Points.Count; index++)
                    {
                        polyline.Positions.Add(new Position(route.Points[index].Latitude, route.Points[index].Longitude));
                    }

                    AddConditions(route.Categorie, polyline);
                }
            }
        }

        public IDictionary<string, List<Polyline>> RoadConditions { get; }

        /// <summary>
        /// Appends the polyline to its category's list, or creates that list on first sight.
        /// </summary>
        void AddConditions(string categorie, Polyline polyline)
        {
            if (RoadConditions.ContainsKey(categorie))
            {
                RoadConditions[categorie].Add(polyline);
            }
            else
            {
                RoadConditions.Add(categorie, new List<Polyline> { polyline });
            }
        }
    }
}
