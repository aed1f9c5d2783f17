/*
 * An event with an id, a visual style string, flags for permanent display, full closure and truck
 * ban, and two sequences of coordinate pairs given as double tuples.
 */
using System;
using System.Collections.Generic;
using Norrerex.Sit.Mobile.Commun.Interfaces;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class Evenement : IEvenement
    {
        public bool EstAffichagePermanent { get; set; }

        public bool EstFermetureComplete { get; set; }

        public bool EstInterdictionCamion { get; set; }

        public int Id { get; set; }

        public IEnumerable<Tuple<double, double>> PointsLatLong { get; set; }

        public IEnumerable<Tuple<double, double>> PointsVisibilites { get; set; }

        public string StyleVisuel { get; set; }
    }
}
