// Stand-in for the Xamarin.Forms.GoogleMaps package (not served by NuGet here): the camera types
// (CameraPosition, CameraUpdate, CameraUpdateFactory, AnimationStatus).
namespace Xamarin.Forms.GoogleMaps
{
    public enum AnimationStatus
    {
        Canceled,
        Finished
    }

    /// <summary>Where the camera looks and how far it is zoomed (Google zoom levels, 0 = whole world).</summary>
    public sealed class CameraPosition
    {
        public CameraPosition(Position target, double zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public Position Target { get; }

        public double Zoom { get; }

        public override string ToString() => $"{Target} zoom {Zoom:0.##}";
    }

    /// <summary>A camera move: either a whole camera position, or a new target keeping the current zoom.</summary>
    public sealed class CameraUpdate
    {
        internal CameraUpdate(CameraPosition cameraPosition)
        {
            CameraPosition = cameraPosition;
            Position = cameraPosition.Target;
        }

        internal CameraUpdate(Position position)
        {
            Position = position;
        }

        internal CameraPosition CameraPosition { get; }

        internal Position Position { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(cameraPosition);

        public static CameraUpdate NewPosition(Position position) => new CameraUpdate(position);
    }
}
