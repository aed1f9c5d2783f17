/*
 * Wraps a clustered Google Maps view (mapView) as a bindable control. Each bindable property's
 * change callback either copies the value onto mapView (type, style, traffic), redraws one layer
 * (circles, pins, polylines, the selected polyline) or moves the camera. Taps and camera stops on
 * the map are re-raised as static events, so a subscriber hears every ContainerMap instance. Each
 * camera idle refreshes _bounds, and DrawCircles draws nothing until that has happened once. Layer
 * updates are queued with Device.BeginInvokeOnMainThread, so they run after the property setter
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Tag;
using Norrerex.Sit.Mobile.Event;
using Norrerex.Sit.Mobile.Extensions;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Clustering;
using Xamarin.Forms.Xaml;
using Distance = Xamarin.Forms.GoogleMaps.Distance;
using MapType = Xamarin.Forms.GoogleMaps.MapType;
using Pin = Xamarin.Forms.GoogleMaps.Pin;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace Norrerex.Sit.Mobile.Controls.Maps
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContainerMap : ClusteredMap
    {
        /// <summary>
        /// Visible region as of the last camera idle. It stays null until the first idle, and until
        /// then DrawCircles returns without drawing.
        /// </summary>
        private Bounds _bounds;
        /// <summary>
        /// Tag of the highlighted polyline currently added to mapView, used to find and remove it
        /// when the selection changes; null when nothing is highlighted.
        /// </summary>
        private PolylineTag _oldSelectedPolylineTag;

        public ContainerMap()
        {
            InitializeComponent();

            mapView.UiSettings.ZoomControlsEnabled = false;
            mapView.UiSettings.CompassEnabled = false;
            mapView.CameraIdled += CameraIdled;
            mapView.ClusterClicked += ClusterClicked;
        }

        /// <summary>
        /// These events are static, so handlers attach to the class, not to one map, and receive
        /// events from all instances; the sender is the raising ContainerMap.
        /// </summary>
        public static event EventHandler<Event.CameraIdledEventArgs> CameraIdledEvent;
        public static event EventHandler<Event.ClusterClickedEventArgs> ClusterClickedEvent;
        public static event EventHandler<Event.MapClickedEventArgs> MapClickedEvent;
        public static event EventHandler<Event.PinClickedEventArgs> PinClickedEvent;
        public static event EventHandler<PolylineClickedEventArgs> PolylineClickedEvent;

        #region Properties

        /// <summary>
        /// The default List instance is created once for the property and is shared as the default
        /// by every ContainerMap that is not given its own list.
        /// </summary>
        public static readonly BindableProperty CirclesProperty = BindableProperty.Create(nameof(Circles),
            typeof(List<Circle>), typeof(ContainerMap), new List<Circle>(), BindingMode.OneWay, null,
            CirclesPropertyChanged);

        public List<Circle> Circles
        {
            get => (List<Circle>) GetValue(CirclesProperty);
            set => SetValue(CirclesProperty, value);
        }

        public static readonly BindableProperty DefaultLocationProperty = BindableProperty.Create(
            nameof(DefaultLocation), typeof(Location), typeof(ContainerMap), null, BindingMode.OneWay, null,
            DefaultLocationPropertyChanged);

        public Location DefaultLocation
        {
            get => (Location) GetValue(DefaultLocationProperty);
            set => SetValue(DefaultLocationProperty, value);
        }

        public static readonly BindableProperty DestinationProperty = BindableProperty.Create(nameof(Destination),
            typeof(Destination), typeof(ContainerMap), null, BindingMode.OneWay, null, DestinationPropertyChanged);

        public Destination Destination
        {
            get => (Destination) GetValue(DestinationProperty);
            set => SetValue(DestinationProperty, value);
        }

        public static readonly BindableProperty LocationProperty = BindableProperty.Create(nameof(Location),
            typeof(Location), typeof(ContainerMap), null, BindingMode.OneWay, null, LocationPropertyChanged);

        public Location Location
        {
            get => (Location) GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType),
            typeof(MapType), typeof(ContainerMap), MapType.Street, BindingMode.OneWay, null, MapTypePropertyChanged);

        public MapType MapType
        {
            get => (MapType) GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public static readonly BindableProperty PinsProperty = BindableProperty.Create(nameof(Pins),
            typeof(List<Pin>), typeof(ContainerMap), new List<Pin>(), BindingMode.OneWay, null, PinsPropertyChanged);

        public List<Pin> Pins
        {
            get => (List<Pin>) GetValue(PinsProperty);
            set => SetValue(PinsProperty, value);
        }

        /// <summary>
        /// Unlike the other properties this one binds TwoWay, so a value set on the control flows
        /// back to the bound source.
        /// </summary>
        public static readonly BindableProperty PolylinesProperty = BindableProperty.Create(nameof(Polylines),
            typeof(List<Polyline>), typeof(ContainerMap), new List<Polyline>(), BindingMode.TwoWay, null,
            PolylinesProeprtyChanged);

        public List<Polyline> Polylines
        {
            get => (List<Polyline>) GetValue(PolylinesProperty);
            set => SetValue(PolylinesProperty, value);
        }

        public static readonly BindableProperty SelectedPolylineProperty = BindableProperty.Create(
            nameof(SelectedPolyline), typeof(Polyline), typeof(ContainerMap), null, BindingMode.OneWay, null,
            SelectedPolylinePropertyChanged);

        public Polyline SelectedPolyline
        {
            get => (Polyline) GetValue(SelectedPolylineProperty);
            set => SetValue(SelectedPolylineProperty, value);
        }

        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style),
            typeof(string), typeof(ContainerMap), string.Empty, BindingMode.OneWay, null, StylePropertyChanged);

        public string Style
        {
            get => (string) GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }

        public static readonly BindableProperty TrafficEnabledProperty = BindableProperty.Create(
            nameof(TrafficEnabled), typeof(bool), typeof(ContainerMap), false, BindingMode.OneWay, null,
            TrafficEnabledPropertyChanged);

        public bool TrafficEnabled
        {
            get => (bool) GetValue(TrafficEnabledProperty);
            set => SetValue(TrafficEnabledProperty, value);
        }

        #endregion Properties

        #region Event

        /// <summary>
        /// Circles are only drawn if they fall inside the current _bounds, and they are redrawn on
        /// every camera idle, so a change here shows nothing before the first idle.
        /// </summary>
        public static void CirclesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.DrawCircles();
        }

        public static void DefaultLocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.SetLocation();
        }

        /// <summary>
        /// Destination.Zoom is used as a radius in kilometres, not as a zoom level: a Zoom of 2
        /// animates to a region 2 km around the point.
        /// </summary>
        public static void DestinationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.mapView.MoveToRegion(
                MapSpan.FromCenterAndRadius(new Position(control.Destination.Lat, control.Destination.Long),
                    Distance.FromKilometers(control.Destination.Zoom)), true);
        }

        public static void LocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.ShowUserLocation();
        }

        public static void MapTypePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;
            control.mapView.MapType = control.MapType;
        }

        public static void PinsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.DrawPins();
        }

        public static void PolylinesProeprtyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.DrawPolylines();
        }

        public static void SelectedPolylinePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.DrawSelectedPolyline();
        }

        /// <summary>
        /// Style is read as a JSON map style and replaces the current one on each change.
        /// </summary>
        public static void StylePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.mapView.MapStyle = MapStyle.FromJson(control.Style);
        }

        public static void TrafficEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (ContainerMap) bindable;

            control.mapView.IsTrafficEnabled = control.TrafficEnabled;
        }

        #endregion Event

        #region Private methods

        /// <summary>
        /// Rebuilds _bounds from the four corners of the visible region, so a rotated or tilted
        /// view is still covered. It then redraws circles for the new bounds and zoom before
        /// telling subscribers the camera position.
        /// </summary>
        private void CameraIdled(object sender, Xamarin.Forms.GoogleMaps.CameraIdledEventArgs e)
        {
            if (mapView?.Region == null)
            {
                return;
            }

            var positions = new[]
            {
                new Position(mapView.Region.NearLeft.Latitude, mapView.Region.NearLeft.Longitude),
                new Position(mapView.Region.NearRight.Latitude, mapView.Region.NearRight.Longitude),
                new Position(mapView.Region.FarRight.Latitude, mapView.Region.FarRight.Longitude),
                new Position(mapView.Region.FarLeft.Latitude, mapView.Region.FarLeft.Longitude)
            };

            _bounds = Xamarin.Forms.GoogleMaps.Bounds.FromPositions(positions);

            DrawCircles();

            CameraIdledEvent?.Invoke(this, new Event.CameraIdledEventArgs(mapView.CameraPosition));
        }

        /// <summary>
        /// Zooms one level in, centred on the tapped cluster: a camera at zoom 12 moves to 13.
        /// </summary>
        private async void ClusterClicked(object sender, Xamarin.Forms.GoogleMaps.Clustering.ClusterClickedEventArgs e)
        {
            var camera = new CameraPosition(new Position(e.Position.Latitude, e.Position.Longitude),
                mapView.CameraPosition.Zoom + 1);

            await mapView.MoveCamera(CameraUpdateFactory.NewCameraPosition(camera));
        }

        private void DrawCircles()
        {
            if (_bounds == null)
            {
                return;
            }

            // The query is deferred, so it is enumerated inside the main-thread callback and reads
            // _bounds at that time.
            var circles = Circles.Where(x => _bounds.Contains(new Position(x.Center.Latitude, x.Center.Longitude)));

            // The radius halves with each zoom level, so circles keep a roughly constant size on
            // screen. At zoom 14: 156543.03392 × cos(1°) ≈ 156519.2, divided by 2^14 = 16384 gives
            // about 9.553, and times 3 gives about 28.7 m.
            var radius = Distance.FromMeters(
                156543.03392 * Math.Cos(Math.PI / 180) / Math.Pow(2, mapView.CameraPosition.Zoom) * 3);

            Device.BeginInvokeOnMainThread(() =>
            {
                mapView.Circles.Clear();

                foreach (var circle in circles)
                {
                    // The Circle objects from Circles are changed in place, so the bound list's
                    // items carry the last radius applied.
                    circle.Radius = radius;
                    mapView.Circles.Add(circle);
                }
            });
        }

        /// <summary>
        /// Syncs mapView.Pins to Pins by difference rather than clearing both. It adds pins missing
        /// from the map, removes map pins no longer in Pins and then re-clusters. Membership uses
        /// Pin equality as Except applies it.
        /// </summary>
        private void DrawPins()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Except reads mapView.Pins into a set when iteration starts, so adding to
                // mapView.Pins inside the loop does not disturb the loop.
                var pins = Pins.Except(mapView.Pins);

                foreach (var pin in pins)
                {
                    mapView.Pins.Add(pin);
                }

                // ToArray fixes the removal list first, because removing from mapView.Pins while
                // enumerating it would fail.
                var remove = mapView.Pins.Except(Pins).ToArray();

                foreach (var pin in remove)
                {
                    mapView.Pins.Remove(pin);
                }

                // Clustering is recomputed after both passes, so the clusters reflect the final
                // pin set.
                mapView.Cluster();
            });
        }

        /// <summary>
        /// Same add/remove diff as DrawPins, using ExceptPolylines for membership. The Clicked
        /// handler is attached when a polyline is added and detached when it is removed, so a
        /// polyline shown on the map has one subscription.
        /// </summary>
        private void DrawPolylines()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var notAdded = Polylines.ExceptPolylines(mapView.Polylines);

                foreach (var item in notAdded)
                {
                    item.Clicked += PolylineClicked;
                    mapView.Polylines.Add(item);
                }

                // The highlighted route lives in mapView.Polylines but not in Polylines, so it is
                // kept out of this pass; DrawSelectedPolyline removes it.
                var notDeleted = mapView.Polylines.ExceptPolylines(Polylines).Where(item => item != SelectedPolyline);

                foreach (var item in notDeleted)
                {
                    item.Clicked -= PolylineClicked;
                    mapView.Polylines.Remove(item);
                }
            });
        }

        /// <summary>
        /// Swaps the highlighted polyline. It removes the previous one, found by its remembered
        /// tag, then adds SelectedPolyline only if it has positions. An empty SelectedPolyline
        /// therefore just clears the highlight and leaves _oldSelectedPolylineTag null.
        /// </summary>
        private void DrawSelectedPolyline()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (_oldSelectedPolylineTag != null)
                {
                    var oldPolyline = mapView.Polylines.FindPolyline(_oldSelectedPolylineTag);
                    mapView.Polylines.Remove(oldPolyline);
                    _oldSelectedPolylineTag = null;
                }

                var selectedPolylineTag = (PolylineTag) SelectedPolyline.Tag;

                if (!SelectedPolyline.Positions.Any())
                {
                    return;
                }

                // The highlighted polyline is added without a Clicked handler, unlike those added
                // by DrawPolylines.
                mapView.Polylines.Add(SelectedPolyline);
                _oldSelectedPolylineTag = selectedPolylineTag;
            });
        }

        /// <summary>
        /// Converts the library's tap arguments into the app's event arguments, carrying only the
        /// tapped point.
        /// </summary>
        private void MapClicked(object sender, Xamarin.Forms.GoogleMaps.MapClickedEventArgs mapClickedEventArgs)
        {
            MapClickedEvent?.Invoke(this, new Event.MapClickedEventArgs(mapClickedEventArgs.Point));
        }

        /// <summary>
        /// Sets two things: InitialCameraUpdate places the camera at the given zoom when the map is
        /// first shown, and MoveToRegion animates an already shown map to a region 1 km around the
        /// location.
        /// </summary>
        private void MoveToUserLocation(Location location, double zoom)
        {
            mapView.InitialCameraUpdate = CameraUpdateFactory.NewCameraPosition(
                new CameraPosition(new Position(location.Latitude, location.Longitude), zoom));

            mapView.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(location.Latitude, location.Longitude),
                Distance.FromKilometers(1)), true);
        }

        /// <summary>
        /// Marks the tap handled so the map's default pin-tap behaviour is suppressed. Other pins
        /// at exactly the same position with a different Address are grouped with the tapped one. A
        /// group of two or more is raised as a cluster tap, otherwise as a single pin tap. The tap
        /// is then logged and the camera centred on the pin. Errors are sent to Crashes because an
        /// async void method cannot pass exceptions to a caller.
        /// </summary>
        private async void PinClicked(object sender, Xamarin.Forms.GoogleMaps.PinClickedEventArgs pinClickedEventArgs)
        {
            try
            {
                pinClickedEventArgs.Handled = true;

                var pins = new List<Pin>
                {
                    pinClickedEventArgs.Pin
                };

                foreach (var pin in mapView.Pins)
                {
                    // Comparing Address leaves out the tapped pin itself. For two pins sharing one
                    // coordinate with addresses A and B, tapping A gives a list of two and a
                    // ClusterClickedEvent.
                    if (pin.Position == pinClickedEventArgs.Pin.Position && pin.Address != pinClickedEventArgs.Pin.Address)
                    {
                        pins.Add(pin);
                    }
                }

                if (pins.Count > 1)
                {
                    ClusterClickedEvent?.Invoke(this, new Event.ClusterClickedEventArgs(pins.AsEnumerable()));
                }
                else
                {
                    PinClickedEvent?.Invoke(this, new Event.PinClickedEventArgs(pinClickedEventArgs.Pin));
                }

                // The pin's Tag is read as a PinTag three times, once for each logged field.
                Analytics.TrackEvent(EventsConstantes.KeyPinClicked, new Dictionary<string, string>
                {
                    {
                        EventsConstantes.JsonValue, JsonConvert.SerializeObject(new
                        {
                            Id = PinTag.Cast(pinClickedEventArgs.Pin.Tag).Id,
                            Type = PinTag.Cast(pinClickedEventArgs.Pin.Tag).TypePicto,
                            Route = PinTag.Cast(pinClickedEventArgs.Pin.Tag).Route
                        })
                    }
                });

                await mapView.MoveCamera(
                    CameraUpdateFactory.NewPosition(new Position(pinClickedEventArgs.Pin.Position.Latitude,
                        pinClickedEventArgs.Pin.Position.Longitude)));
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Logs the polyline's tag fields before raising PolylineClickedEvent with the tapped
        /// polyline as its argument.
        /// </summary>
        private void PolylineClicked(object sender, EventArgs eventArgs)
        {
            var polylineTag = PolylineTag.Cast((sender as Polyline)?.Tag);
            Analytics.TrackEvent(EventsConstantes.KeyPolylineClicked, new Dictionary<string, string>
            {
                {
                    EventsConstantes.JsonValue, JsonConvert.SerializeObject(new
                    {
                        Id = polylineTag.Id,
                        Route = polylineTag.Route,
                        TypeRoute = polylineTag.TypeRoute
                    })
                }
            });

            PolylineClickedEvent?.Invoke(this, new PolylineClickedEventArgs(sender as Polyline));
        }

        /// <summary>
        /// When DefaultLocation equals Constantes.TroisRivieres exactly, shows a wide region of 100
        /// km radius around it. Any other location is centred at zoom 14 through
        /// MoveToUserLocation.
        /// </summary>
        private void SetLocation()
        {
            var zoom = 14;
            if (DefaultLocation.Latitude == Constantes.TroisRivieres.Latitude &&
                DefaultLocation.Longitude == Constantes.TroisRivieres.Longitude)
            {
                mapView.MoveToRegion(MapSpan.FromCenterAndRadius(
                    new Position(DefaultLocation.Latitude, DefaultLocation.Longitude), Distance.FromKilometers(100)));
            }
            else
            {
                MoveToUserLocation(DefaultLocation, zoom);
            }
        }

        /// <summary>
        /// A null Location turns off the map's my-location layer and leaves the camera where it is.
        /// Otherwise the layer is turned on and the camera centred on the location at zoom 14.
        /// </summary>
        private void ShowUserLocation()
        {
            if (Location == null)
            {
                mapView.MyLocationEnabled = false;
                return;
            }

            mapView.MyLocationEnabled = true;

            MoveToUserLocation(Location, 14);
        }

        #endregion Private methods
    }
}
