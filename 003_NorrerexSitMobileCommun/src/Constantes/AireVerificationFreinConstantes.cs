/*
 * Static names for this map theme: detail and theme button images, a category, and a pictogram
 * type equal to the category.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class AireVerificationFreinConstantes
    {
        public static string BoutonDetailImage => "aire_verification_frein.png";

        public static string BoutonThemeImage => "verification_frein.png";

        public static string Categorie => "AireVerificationFrein";

        public static string TypePicto => "AireVerificationFrein";
    }
}
