/*
 * Images and pictogram type "RadarPhoto_Mobile" for this radar kind, grouped under the "Radar"
 * category.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class RadarPhotoMobileConstantes
    {
        public static string BoutonDetailImage => "radar_jaune.png";
        public static string BoutonThemeImage => "Picto_Radar_Jaune.png";
        public static string Categorie => "Radar";
        public static string TypePicto => "RadarPhoto_Mobile";
    }
}
