/*
 * Detail and theme button images for this theme, with matching category and pictogram type
 * strings.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class LitArretConstantes
    {
        public static string BoutonDetailImage => "detail_lit_arret.png";
        public static string BoutonThemeImage => "lit_arret.png";
        public static string Categorie => "LitArret";
        public static string TypePicto => "LitArret";
    }
}
