/*
 * Names for one radar kind; it shares the category "Radar" with three other classes but has its
 * own pictogram type.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class RadarPhotoFeuxConstantes
    {
        public static string BoutonDetailImage => "radar_rouge.png";
        public static string BoutonThemeImage => "Picto_Radar_carrE-Rouge.png";
        public static string Categorie => "Radar";
        public static string TypePicto => "RadarPhoto_Feux";
    }
}
