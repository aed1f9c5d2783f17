/*
 * Category and id strings for this theme; their values differ.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class ConditionRoutiereConstantes
    {
        public static string Categorie => "Conditions";
        public static string Id => "ConditionRoutiere";
    }
}
