/*
 * An event with an id and start and end DateTime values.
 */
using System;
using Norrerex.Sit.Mobile.Commun.Interfaces;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class ZoneDegel : IEvenement
    {
        public int Id { get; set; }
        public DateTime Debut { get; set; }
        public DateTime Fin { get; set; }
    }
}
