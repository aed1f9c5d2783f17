/*
 * Static names for this theme; the pictogram type "DetailAvertissement" differs from the category
 * "Avertissement".
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class AvertissementConstantes
    {
        public static string BoutonThemeImage => "Avertissement.png";
        public static string BoutonDetailImage => "detail_avertissement.png";
        public static string Categorie => "Avertissement";
        public static string TypePicto => "DetailAvertissement";
    }
}
