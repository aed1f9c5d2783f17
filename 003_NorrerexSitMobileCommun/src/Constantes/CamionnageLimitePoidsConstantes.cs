/*
 * Detail and theme button image files for this theme, and one shared string used as both category
 * and pictogram type.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class CamionnageLimitePoidsConstantes
    {
        public static string BoutonDetailImage => "limitation_de_poids.png";
        public static string BoutonThemeImage => "limite_tonne.png";
        public static string Categorie => "CamionnageLimitePoids";
        public static string TypePicto => "CamionnageLimitePoids";
    }
}
