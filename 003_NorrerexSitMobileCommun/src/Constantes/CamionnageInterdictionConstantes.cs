/*
 * Static names for this theme, with an extra EcussonSubImage file beside the detail and theme
 * images; the category and pictogram type are equal.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class CamionnageInterdictionConstantes
    {
        public static string BoutonDetailImage => "detail_camion_interdit.png";
        public static string BoutonThemeImage => "camion_interdit.png";
        public static string Categorie => "CamionnageInterdiction";
        public static string EcussonSubImage => "ecusn_intrd.png";
        public static string TypePicto => "CamionnageInterdiction";
    }
}
