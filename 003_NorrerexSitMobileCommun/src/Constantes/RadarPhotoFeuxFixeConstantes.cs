/*
 * Detail and theme images for this radar kind; the category "Radar" is shared, and
 * "RadarPhoto_FeuxFixe" tells it apart.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class RadarPhotoFeuxFixeConstantes
    {
        public static string BoutonDetailImage => "radar_vert.png";
        public static string BoutonThemeImage => "Picto_Radar_Vert.png";
        public static string Categorie => "Radar";
        public static string TypePicto => "RadarPhoto_FeuxFixe";
    }
}
