/*
 * Image file names for this theme's detail and theme buttons, plus category and pictogram type
 * strings that match each other.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class CamionnageLimiteLegaleConstantes
    {
        public static string BoutonDetailImage => "limitation_de_charge.png";
        public static string BoutonThemeImage => "limite_charge.png";
        public static string Categorie => "CamionnageLimiteLegale";
        public static string TypePicto => "CamionnageLimiteLegale";
    }
}
