/*
 * A warning event with a broadcast date, a long description, an id and a sequence of files given
 * as string pairs.
 */
using System;
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.Interfaces;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class Avertissement : IEvenement
    {
        public DateTime DateDiffusion { get; set; }

        public string DescriptionLongue { get; set; }

        public IEnumerable<Tuple<string, string>> Fichiers { get; set; }

        public int Id { get; set; }
    }
}
