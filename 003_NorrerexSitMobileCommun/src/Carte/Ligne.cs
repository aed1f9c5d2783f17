/*
 * A map line with its points, road color, ZIndex, category and off-season flag; its stroke width
 * comes from the color.
 */
using System.Collections.Generic;
using System.Linq;
using Norrerex.Sit.Mobile.Commun.Constantes;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class Ligne
    {
        /// <summary>
        /// Turns the int id into a string, copies points into a new list and takes StrokeWidth from
        /// couleurChaussee.LineWidth; a null points or couleurChaussee throws.
        /// </summary>
        public Ligne(int id, IEnumerable<Point> points, CouleurMobile couleurChaussee, int zIndex, string categorie, bool isHorsSaison = false)
        {
            Id = id.ToString();
            Points = points.ToList();
            CouleurChaussee = couleurChaussee;
            ZIndex = zIndex;
            StrokeWidth = couleurChaussee.LineWidth;
            Categorie = categorie;
            IsHorsSaison = isHorsSaison;
        }

        /// <summary>
        /// Keeps StrokeWidth at DefaultRoadStartStrokeWidth (3) and leaves Points and
        /// CouleurChaussee null.
        /// </summary>
        public Ligne()
        {
        }

        public string Categorie { get; set; }

        public CouleurMobile CouleurChaussee { get; set; }

        public string Id { get; set; }

        public bool IsHorsSaison { get; set; }

        public List<Point> Points { get; set; }

        public int StrokeWidth { get; set; } = ConstantesMobile.DefaultRoadStartStrokeWidth;

        public int ZIndex { get; set; }
    }
}
