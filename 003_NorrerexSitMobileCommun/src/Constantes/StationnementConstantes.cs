/*
 * Names for this theme: detail and theme images, three cell images, and a category and pictogram
 * type that are the same string.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class StationnementConstantes
    {
        public static string BoutonDetailImage => "detail_stationnement.png";

        public static string BoutonThemeImage => "stationnement.png";

        public static string Categorie => "Stationnement";

        public static string DebarcadereCellImage => "p_debarcadere.png";

        public static string StationnementCellImage => "p_stationnement.png";

        public static string StationnementVelosCellImage => "p_stationnement_a_velos.png";

        public static string TypePicto => "Stationnement";
    }
}
