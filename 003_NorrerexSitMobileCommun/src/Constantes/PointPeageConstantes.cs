/*
 * Static image names for this theme, with category and pictogram type both "PointPeage".
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class PointPeageConstantes
    {
        public static string BoutonDetailImage => "point_peage.png";
        public static string BoutonThemeImage => "peage.png";
        public static string Categorie => "PointPeage";
        public static string TypePicto => "PointPeage";
    }
}
