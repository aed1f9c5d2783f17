/*
 * Same layout as ChantierMajeurConstantes, with different theme and badge images but the same
 * IconRadarPhoto file.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class ChantierMineurConstantes
    {
        public static string BoutonThemeImage => "entrave_jaune.png";
        public static string Categorie => "ChantierMineur";
        public static string IconEcusson => "travail-mineur.png";
        public static string IconRadarPhoto => "photo_radar.png";
        public static string TypePicto => "ChantierMineur";
    }
}
