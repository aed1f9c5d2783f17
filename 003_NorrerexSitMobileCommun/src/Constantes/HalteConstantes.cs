/*
 * Names for this theme, including a table that maps short type codes to detail images, and a
 * grouping label.
 */
using System.Collections.Generic;

namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class HalteConstantes
    {
        public static string BoutonThemeImage => "halte_routiere.png";

        public static string Categorie => "Halte";

        /// <summary>
        /// Several codes share one image. Using the indexer with a code that is not listed throws
        /// KeyNotFoundException. The dictionary is static and mutable, so any change to it is seen
        /// by every caller.
        /// </summary>
        public static Dictionary<string, string> HalteTypeImage { get; } = new Dictionary<string, string>
        {
            { "HP", "detail_halte_routiere.png" },
            { "HS", "detail_halte_routiere.png" },
            { "HMP", "detail_halte_routiere.png" },
            { "HMS", "detail_halte_routiere.png" },
            { "HQ", "detail_halte_routiere.png" },
            { "BS", "belvedere.png" },
            { "BP", "belvedere.png" },
            { "BMP", "belvedere.png" },
            { "BMS", "belvedere.png" },
            { "BPS", "belvedere.png" },
            { "AC", "aire_repos.png" },
            { "RRT", "aire_repos.png" },
            { "AP", "aire_service.png" },
            { "V", "detail_relais.png" }
        };

        public static string Regroupement => "Autres";

        public static string TypePicto => "Halte";
    }
}
