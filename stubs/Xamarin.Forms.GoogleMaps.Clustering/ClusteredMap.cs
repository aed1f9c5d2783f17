// Stand-in for the Xamarin.Forms.GoogleMaps.Clustering package (not served by NuGet here): a Map
// whose pins are grouped into clusters when they lie close together on screen at the current
// zoom. Cluster() regroups (the map also regroups each time the camera settles); Clusters holds
// the groups drawn as one marker. A headless host raises a cluster tap through SendClusterClicked.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.GoogleMaps.Clustering
{
    public class ClusteredMap : Map
    {
        // Pins inside a square this wide on screen (in device-independent units) centred on a pin are
        // grouped with it, and a group is drawn as a cluster marker from this many pins on.
        private const double ClusterDistance = 100;
        private const int MinimumClusterSize = 4;
        private const double TileSize = 256;

        private IReadOnlyList<IReadOnlyList<Pin>> _clusters = new List<IReadOnlyList<Pin>>();

        public ClusteredMap()
        {
            CameraIdled += (sender, e) => Cluster();
        }

        public event EventHandler<ClusterClickedEventArgs> ClusterClicked;

        /// <summary>The groups of pins drawn as one cluster marker since the last Cluster(); other pins are drawn alone.</summary>
        public IReadOnlyList<IReadOnlyList<Pin>> Clusters => _clusters;

        /// <summary>Regroups the pins, to be called after Pins has changed.</summary>
        public void Cluster()
        {
            var clusters = new List<IReadOnlyList<Pin>>();

            // Nothing is on screen, so nothing is grouped, before the camera has moved once.
            if (CameraPosition != null)
            {
                GroupPins(clusters);
            }

            _clusters = clusters;
            OnPropertyChanged(nameof(Clusters));
        }

        /// <summary>
        /// What a renderer calls when a cluster marker is touched: raises ClusterClicked with the
        /// cluster's pins and its centre, and returns whether a handler marked the tap handled.
        /// </summary>
        public bool SendClusterClicked(IEnumerable<Pin> pins)
        {
            var list = pins?.ToList() ?? throw new ArgumentNullException(nameof(pins));
            if (list.Count == 0)
            {
                throw new ArgumentException("A cluster holds at least one pin.", nameof(pins));
            }

            var center = new Position(list.Average(pin => pin.Position.Latitude), list.Average(pin => pin.Position.Longitude));
            var args = new ClusterClickedEventArgs(center, list);
            ClusterClicked?.Invoke(this, args);
            return args.Handled;
        }

        // Each pin not yet grouped gathers the ungrouped pins around it; enough of them make a cluster.
        private void GroupPins(List<IReadOnlyList<Pin>> clusters)
        {
            var worldSize = TileSize * Math.Pow(2, CameraPosition.Zoom);
            var points = Pins.ToList().Select(pin => new { Pin = pin, X = ScreenX(pin.Position, worldSize), Y = ScreenY(pin.Position, worldSize) }).ToList();
            var grouped = new HashSet<Pin>();

            foreach (var point in points)
            {
                if (grouped.Contains(point.Pin))
                {
                    continue;
                }

                var near = points
                    .Where(other => !grouped.Contains(other.Pin)
                                    && Math.Abs(other.X - point.X) <= ClusterDistance / 2
                                    && Math.Abs(other.Y - point.Y) <= ClusterDistance / 2)
                    .Select(other => other.Pin)
                    .ToList();

                if (near.Count >= MinimumClusterSize)
                {
                    grouped.UnionWith(near);
                    clusters.Add(near);
                }
            }
        }

        private static double ScreenX(Position position, double worldSize)
        {
            return (position.Longitude + 180.0) / 360.0 * worldSize;
        }

        private static double ScreenY(Position position, double worldSize)
        {
            var latitude = Math.Min(Math.Max(position.Latitude, -85.0511), 85.0511) * Math.PI / 180.0;
            return (0.5 - Math.Log(Math.Tan(Math.PI / 4 + latitude / 2)) / (2 * Math.PI)) * worldSize;
        }
    }
}
