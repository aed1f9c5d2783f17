/*
 * Static names for this theme: two image files and one string used as both category and pictogram
 * type.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class PosteFrontalierConstantes
    {
        public static string BoutonDetailImage => "detail_poste_frontalier.png";
        public static string BoutonThemeImage => "poste_frontalier.png";
        public static string Categorie => "PosteFrontalier";
        public static string TypePicto => "PosteFrontalier";
    }
}
