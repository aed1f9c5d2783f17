/*
 * Names for this theme, where Id, Categorie and TypePicto all return "Traversier", alongside the
 * detail and theme images.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class TraversierConstantes
    {
        public static string BoutonDetailImage => "traverse.png";

        public static string
            BoutonThemeImage => "traversiers.png";

        public static string Categorie => "Traversier";

        public static string Id => "Traversier";

        public static string TypePicto => "Traversier";
    }
}
