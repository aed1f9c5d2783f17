/*
 * Theme image, IconEcusson and IconRadarPhoto files, and equal category and type strings; no
 * detail image is defined here.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class ChantierMajeurConstantes
    {
        public static string BoutonThemeImage => "entrave_rouge.png";
        public static string Categorie => "ChantierMajeur";
        public static string IconEcusson => "travail-majeur.png";
        public static string IconRadarPhoto => "photo_radar.png";
        public static string TypePicto => "ChantierMajeur";
    }
}
