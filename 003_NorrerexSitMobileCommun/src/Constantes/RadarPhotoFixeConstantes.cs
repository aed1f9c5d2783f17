/*
 * Radar kind with its own images and pictogram type "RadarPhoto_Fixe", under the shared "Radar"
 * category.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class RadarPhotoFixeConstantes
    {
        public static string BoutonDetailImage => "radar_bleu.png";
        public static string BoutonThemeImage => "radar_photo.png";
        public static string Categorie => "Radar";
        public static string TypePicto => "RadarPhoto_Fixe";
    }
}
