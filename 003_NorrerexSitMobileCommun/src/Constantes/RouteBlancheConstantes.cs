/*
 * Static detail and theme images for this theme, with a category and a pictogram type that are the
 * same string.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class RouteBlancheConstantes
    {
        public static string BoutonDetailImage => "detail_route_blanche.png";
        public static string BoutonThemeImage => "route_blanche.png";
        public static string Categorie => "RouteBlanche";
        public static string TypePicto => "RouteBlanche";
    }
}
