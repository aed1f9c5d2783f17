/*
 * Base pair of a category and a pictogram type string, extended by TypePicto.
 */
namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class TypeBase
    {
        public string Categorie { get; set; }

        public string TypePicto { get; set; }
    }
}
