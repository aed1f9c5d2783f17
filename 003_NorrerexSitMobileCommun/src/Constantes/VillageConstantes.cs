/*
 * Names for this theme; the detail image is the same file mapped to code "V" in HalteTypeImage.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class VillageConstantes
    {
        public static string BoutonDetailImage => "detail_relais.png";

        public static string BoutonThemeImage => "relais.png";

        public static string Categorie => "Village";

        public static string TypePicto => "Village";
    }
}
