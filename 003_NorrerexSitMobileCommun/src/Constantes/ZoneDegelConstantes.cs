/*
 * Static names for this theme. IconZone is a format string whose {0} placeholder is filled, for
 * example by string.Format, to build a file name.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public static class ZoneDegelConstantes
    {
        public static string TypePicto => "ZoneDegel";

        public static string BoutonDetailImage => "detail_avertissement.png";

        public static string MapImageUrl => "degel-carte.jpg";

        public static string IconZone => "zone_degel_{0}.png";
    }
}
