/*
 * Event arguments for a cluster click, carrying the pins passed in, stored as given rather than
 * copied.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class ClusterClickedEventArgs : EventArgs
    {
        public ClusterClickedEventArgs(IEnumerable<Pin> pins)
        {
            Pins = pins;
        }

        public IEnumerable<Pin> Pins { get; }
    }
}
