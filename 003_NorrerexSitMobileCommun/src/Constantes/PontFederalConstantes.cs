/*
 * Detail and theme image files, and a category equal to the pictogram type.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class PontFederalConstantes
    {
        public static string BoutonDetailImage => "pont_federal.png";

        public static string BoutonThemeImage => "pont.png";

        public static string Categorie => "PontFederal";

        public static string TypePicto => "PontFederal";
    }
}
