// Stand-in for the Xamarin.Forms.GoogleMaps.Clustering package (not served by NuGet here): the
// arguments of ClusteredMap.ClusterClicked.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.GoogleMaps.Clustering
{
    public sealed class ClusterClickedEventArgs : EventArgs
    {
        internal ClusterClickedEventArgs(Position position, IReadOnlyList<Pin> pins)
        {
            Position = position;
            Pins = pins;
            ItemsCount = pins.Count;
        }

        /// <summary>Where the cluster marker is drawn (the centre of its pins).</summary>
        public Position Position { get; }

        public IEnumerable<Pin> Pins { get; }

        public int ItemsCount { get; }

        /// <summary>Set to true to stop the map's own reaction to the tap.</summary>
        public bool Handled { get; set; }
    }
}
