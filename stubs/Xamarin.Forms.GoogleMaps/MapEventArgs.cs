// Stand-in for the Xamarin.Forms.GoogleMaps package (not served by NuGet here): the arguments of
// the map's PinClicked, MapClicked and CameraIdled events. (There is no PolylineClickedEventArgs:
// Polyline.Clicked is a plain EventHandler, and the app has its own class of that name.)
using System;

namespace Xamarin.Forms.GoogleMaps
{
    public sealed class PinClickedEventArgs : EventArgs
    {
        internal PinClickedEventArgs(Pin pin)
        {
            Pin = pin;
        }

        public Pin Pin { get; }

        /// <summary>Set to true to stop the map's own reaction to the tap.</summary>
        public bool Handled { get; set; }
    }

    public sealed class MapClickedEventArgs : EventArgs
    {
        internal MapClickedEventArgs(Position point)
        {
            Point = point;
        }

        public Position Point { get; }
    }

    public sealed class CameraIdledEventArgs : EventArgs
    {
        internal CameraIdledEventArgs(CameraPosition position)
        {
            Position = position;
        }

        public CameraPosition Position { get; }
    }
}
