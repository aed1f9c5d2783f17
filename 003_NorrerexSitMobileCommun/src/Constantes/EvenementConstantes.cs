/*
 * Names for this theme: a theme image, a badge icon, a category, and a pictogram type that differs
 * from the category.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class EvenementConstantes
    {
        public static string BoutonThemeImage => "avertissement.png";
        public static string Categorie => "Evenement";
        public static string IconEcusson => "avertissement-ecusson.png";
        public static string TypePicto => "EvenementStandard";
    }
}
