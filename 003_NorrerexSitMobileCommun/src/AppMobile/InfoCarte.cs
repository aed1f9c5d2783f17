/*
 * Holds the list of pictogram types for the map; the constructor starts it empty.
 */
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.Carte;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class InfoCarte
    {
        public InfoCarte()
        {
            TypePictos = new List<TypePicto>();
        }

        public List<TypePicto> TypePictos { get; set; }
    }
}
