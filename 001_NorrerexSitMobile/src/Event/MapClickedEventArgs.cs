/*
 * Event arguments for a map click that wrap the clicked position in a new Pin with only Position
 * set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position position)
        {
            Pin = new Pin { Position = position };
        }

        public Pin Pin { get; }
    }
}
