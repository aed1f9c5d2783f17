/*
 * Event payload holding the camera position it is given when the map camera comes to rest.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Event
{
    [ExcludeFromCodeCoverage]
    public class CameraIdledEventArgs
    {
        public CameraIdledEventArgs(CameraPosition position)
        {
            Position = position;
        }

        public CameraPosition Position { get; }
    }
}
