/*
 * Static names for this theme: detail and theme images, play and pause button images, favorite
 * enabled and disabled icons, and a category and pictogram type that are the same string.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class CameraConstantes
    {
        public static string BoutonDetailImage => "detail_camera.png";

        public static string BoutonPause => "pause_button.png";

        public static string BoutonPlay => "play_button.png";

        public static string BoutonThemeImage => "camera.png";

        public static string Categorie => "Camera";

        public static string FavoriteDisabled => "favoris_54px_gris.png";

        public static string FavoriteEnabled => "favoris_54px_jaune.png";

        public static string TypePicto => "Camera";
    }
}
