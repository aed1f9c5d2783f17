/*
 * Detail and theme images for this theme, plus a category and a pictogram type that are equal.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class GareMontrealConstantes
    {
        public static string BoutonDetailImage => "gare.png";
        public static string BoutonThemeImage => "train_de_banlieue.png";
        public static string Categorie => "GareMontreal";
        public static string TypePicto => "GareMontreal";
    }
}
