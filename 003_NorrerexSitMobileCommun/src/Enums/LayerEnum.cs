/*
 * Map layer identifiers, listed in the same order as ZIndexer's stacking table.
 */
namespace Norrerex.Sit.Mobile.Commun.Enums
{
    public enum LayerEnum
    {
        Picto = 0,
        RouteBlanche = 1,
        Traversier = 2,
        ConditionsRoutiere = 3,
        Avertissement = 4,
        PointVisibilite = 5,
        AvertissementPicto = 6,
    }
}
