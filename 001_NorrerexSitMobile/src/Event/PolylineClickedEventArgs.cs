/*
 * Event arguments carrying the clicked polyline, stored exactly as passed to the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class PolylineClickedEventArgs : EventArgs
    {
        public PolylineClickedEventArgs(Polyline polyline)
        {
            Polyline = polyline;
        }

        public Polyline Polyline { get; }
    }
}
