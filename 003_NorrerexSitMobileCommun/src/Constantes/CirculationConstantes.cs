/*
 * Holds only a category string for this theme, with no images.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class CirculationConstantes
    {
        public static string Categorie => "Circulation";
    }
}
