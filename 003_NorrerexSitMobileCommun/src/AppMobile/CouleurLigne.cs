/*
 * Holds the road color, category, id and ZIndex of a map line, all set by the constructor and
 * changeable afterward.
 */
using Norrerex.Sit.Mobile.Commun.Carte;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class CouleurLigne
    {
        public CouleurLigne(string categorie, string id, CouleurMobile couleurChaussee, int zindex)
        {
            Categorie = categorie;
            Id = id;
            CouleurChaussee = couleurChaussee;
            ZIndex = zindex;
        }

        public string Categorie { get; set; }

        public CouleurMobile CouleurChaussee { get; set; }

        public string Id { get; set; }

        public int ZIndex { get; set; }
    }
}
