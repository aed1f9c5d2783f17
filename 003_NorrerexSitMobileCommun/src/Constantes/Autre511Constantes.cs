/*
 * Static names for this theme; both image properties return the same file, and the category is an
 * empty string.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class Autre511Constantes
    {
        public static string BoutonDetailImage => "h2_avertissement.png";
        public static string BoutonThemeImage => "h2_avertissement.png";
        public static string Categorie => string.Empty;
        public static string TypePicto => "Autre511";
    }
}
