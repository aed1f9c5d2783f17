/*
 * Groups the lines and pictograms of an event for display, together with a visibility flag that
 * defaults to true.
 */
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.Carte;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class EvenementMobile
    {
        /// <summary>
        /// The lists passed in replace the empty defaults, so a null argument leaves its property
        /// null.
        /// </summary>
        public EvenementMobile(List<Ligne> lignes, List<Picto> pictos, bool isVisible = true)
        {
            Lignes = lignes;
            Pictos = pictos;
            IsVisible = isVisible;
        }

        public bool IsVisible { get; set; } = true;

        public List<Ligne> Lignes { get; set; } = new List<Ligne>();

        public List<Picto> Pictos { get; set; } = new List<Picto>();
    }
}
