// Stand-in for the Xamarin.Forms.GoogleMaps package (not served by NuGet here): the map control,
// without rendering. It keeps what it shows (pins, lines, circles, type, style) and a camera that
// MoveToRegion and MoveCamera move at once, raising CameraIdled; the visible region follows from
// the camera through a web-mercator approximation. A headless host raises the taps a renderer
// would raise through SendPinClicked and SendMapClicked.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Xamarin.Forms.GoogleMaps
{
    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty =
            BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

        public static readonly BindableProperty MyLocationEnabledProperty =
            BindableProperty.Create(nameof(MyLocationEnabled), typeof(bool), typeof(Map), false);

        public static readonly BindableProperty IsTrafficEnabledProperty =
            BindableProperty.Create(nameof(IsTrafficEnabled), typeof(bool), typeof(Map), false);

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Map), default(Thickness));

        public static readonly BindableProperty MapStyleProperty =
            BindableProperty.Create(nameof(MapStyle), typeof(MapStyle), typeof(Map), default(MapStyle));

        public static readonly BindableProperty InitialCameraUpdateProperty =
            BindableProperty.Create(nameof(InitialCameraUpdate), typeof(CameraUpdate), typeof(Map), default(CameraUpdate));

        // Google's world is 256 units wide at zoom 0 and doubles at each level; before layout
        // (Width/Height unset) a phone-sized view is assumed.
        private const double TileSize = 256;
        private const double DefaultViewWidth = 360;
        private const double DefaultViewHeight = 640;
        private const double DefaultZoom = 10;
        private const double MinZoom = 2;
        private const double MaxZoom = 21;

        private readonly ObservableCollection<Pin> _pins = new ObservableCollection<Pin>();
        private readonly ObservableCollection<Polyline> _polylines = new ObservableCollection<Polyline>();
        private readonly ObservableCollection<Circle> _circles = new ObservableCollection<Circle>();
        private CameraPosition _cameraPosition;
        private MapRegion _region;

        public event EventHandler<PinClickedEventArgs> PinClicked;

        public event EventHandler<MapClickedEventArgs> MapClicked;

        public event EventHandler<CameraIdledEventArgs> CameraIdled;

        public MapType MapType
        {
            get => (MapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public bool MyLocationEnabled
        {
            get => (bool)GetValue(MyLocationEnabledProperty);
            set => SetValue(MyLocationEnabledProperty, value);
        }

        public bool IsTrafficEnabled
        {
            get => (bool)GetValue(IsTrafficEnabledProperty);
            set => SetValue(IsTrafficEnabledProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public MapStyle MapStyle
        {
            get => (MapStyle)GetValue(MapStyleProperty);
            set => SetValue(MapStyleProperty, value);
        }

        /// <summary>Where a renderer puts the camera when the native map is created; moves made later win.</summary>
        public CameraUpdate InitialCameraUpdate
        {
            get => (CameraUpdate)GetValue(InitialCameraUpdateProperty);
            set => SetValue(InitialCameraUpdateProperty, value);
        }

        public IList<Pin> Pins => _pins;

        public IList<Polyline> Polylines => _polylines;

        public IList<Circle> Circles => _circles;

        public UiSettings UiSettings { get; } = new UiSettings();

        /// <summary>Null until the camera has moved once.</summary>
        public CameraPosition CameraPosition
        {
            get => _cameraPosition;
            private set
            {
                _cameraPosition = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The visible area; null until the camera has moved once.</summary>
        public MapRegion Region
        {
            get => _region;
            private set
            {
                _region = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Centres the camera on the span, zoomed so that all of it shows; the region is the span's corners.</summary>
        public void MoveToRegion(MapSpan mapSpan, bool animate = true)
        {
            if (mapSpan == null)
            {
                throw new ArgumentNullException(nameof(mapSpan));
            }

            var center = mapSpan.Center;
            var south = center.Latitude - mapSpan.LatitudeDegrees / 2;
            var north = center.Latitude + mapSpan.LatitudeDegrees / 2;
            var west = center.Longitude - mapSpan.LongitudeDegrees / 2;
            var east = center.Longitude + mapSpan.LongitudeDegrees / 2;

            // The zoom that fits the span's width and the one that fits its height: the smaller shows both.
            var widthZoom = Math.Log(360.0 * ViewWidth / (TileSize * Math.Max(mapSpan.LongitudeDegrees, 1e-9)), 2);
            var worldHeight = Math.Max(MercatorY(south) - MercatorY(north), 1e-12);
            var heightZoom = Math.Log(ViewHeight / (TileSize * worldHeight), 2);
            var zoom = Math.Min(Math.Max(Math.Min(widthZoom, heightZoom), MinZoom), MaxZoom);

            MoveTo(new CameraPosition(center, zoom), new MapRegion(
                new Position(south, west), new Position(south, east),
                new Position(north, west), new Position(north, east)));
        }

        /// <summary>Moves the camera at once (there is nothing to animate) and raises CameraIdled.</summary>
        public Task<AnimationStatus> MoveCamera(CameraUpdate cameraUpdate)
        {
            if (cameraUpdate == null)
            {
                throw new ArgumentNullException(nameof(cameraUpdate));
            }

            var camera = cameraUpdate.CameraPosition ?? new CameraPosition(cameraUpdate.Position, CurrentZoom());
            MoveTo(camera, RegionAround(camera));

            return Task.FromResult(AnimationStatus.Finished);
        }

        /// <summary>
        /// What a renderer calls when a pin is touched: raises PinClicked and returns whether a
        /// handler marked the tap handled.
        /// </summary>
        public bool SendPinClicked(Pin pin)
        {
            var args = new PinClickedEventArgs(pin);
            PinClicked?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>What a renderer calls when the map is touched away from pins and lines.</summary>
        public void SendMapClicked(Position point)
        {
            MapClicked?.Invoke(this, new MapClickedEventArgs(point));
        }

        private double ViewWidth => Width > 0 ? Width : DefaultViewWidth;

        private double ViewHeight => Height > 0 ? Height : DefaultViewHeight;

        // Vertical web-mercator coordinate of a latitude, 0 at the top of the world and 1 at the bottom.
        private static double MercatorY(double latitude)
        {
            var clamped = Math.Min(Math.Max(latitude, -85.0511), 85.0511) * Math.PI / 180.0;
            return 0.5 - Math.Log(Math.Tan(Math.PI / 4 + clamped / 2)) / (2 * Math.PI);
        }

        private static double LatitudeAt(double mercatorY)
        {
            var radians = 2 * Math.Atan(Math.Exp((0.5 - mercatorY) * 2 * Math.PI)) - Math.PI / 2;
            return radians * 180.0 / Math.PI;
        }

        private double CurrentZoom()
        {
            return CameraPosition?.Zoom ?? InitialCameraUpdate?.CameraPosition?.Zoom ?? DefaultZoom;
        }

        // The area a camera shows on a view of the current size.
        private MapRegion RegionAround(CameraPosition camera)
        {
            var worldSize = TileSize * Math.Pow(2, camera.Zoom);
            var halfLongitude = 180.0 * ViewWidth / worldSize;
            var centerY = MercatorY(camera.Target.Latitude);
            var halfHeight = ViewHeight / 2 / worldSize;

            var north = LatitudeAt(Math.Max(centerY - halfHeight, 0));
            var south = LatitudeAt(Math.Min(centerY + halfHeight, 1));
            var west = camera.Target.Longitude - Math.Min(halfLongitude, 180.0);
            var east = camera.Target.Longitude + Math.Min(halfLongitude, 180.0);

            return new MapRegion(
                new Position(south, west), new Position(south, east),
                new Position(north, west), new Position(north, east));
        }

        private void MoveTo(CameraPosition camera, MapRegion region)
        {
            Region = region;
            CameraPosition = camera;
            CameraIdled?.Invoke(this, new CameraIdledEventArgs(camera));
        }
    }
}
