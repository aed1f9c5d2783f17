/*
 * Detail and theme images for this theme, with category and pictogram type both set to
 * "ChantierMunicipal".
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class ChantierMunicipalConstantes
    {
        public static string BoutonDetailImage => "detail_entrave_municipale.png";
        public static string BoutonThemeImage => "entrave_municipale.png";
        public static string Categorie => "ChantierMunicipal";
        public static string TypePicto => "ChantierMunicipal";
    }
}
