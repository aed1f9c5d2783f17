/*
 * Static file names for the detail and theme buttons, and a category equal to the pictogram type.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class CamionnagePontBarreConstantes
    {
        public static string BoutonDetailImage => "detail_pont_barre.png";
        public static string BoutonThemeImage => "pont_barre.png";
        public static string Categorie => "CamionnagePontBarre";
        public static string TypePicto => "CamionnagePontBarre";
    }
}
