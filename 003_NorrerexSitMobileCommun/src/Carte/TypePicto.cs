/*
 * Adds a public IsRefreshable field to TypeBase; the constructor sets it together with type and
 * category, and it defaults to false.
 */
namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class TypePicto : TypeBase
    {
        public bool IsRefreshable;

        public TypePicto(string typePicto, string categorie, bool isRefreshable = false)
        {
            TypePicto = typePicto;
            Categorie = categorie;
            IsRefreshable = isRefreshable;
        }
    }
}
