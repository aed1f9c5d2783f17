/*
 * Names for this theme: detail and theme images, an equal category and pictogram type, and a
 * Section value of "direction".
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class StationMeteoConstantes
    {
        public static string BoutonDetailImage => "detail_station_meteo.png";
        public static string BoutonThemeImage => "station_meteo.png";
        public static string Categorie => "StationMeteo";
        public static string Section => "direction";
        public static string TypePicto => "StationMeteo";
    }
}
