// Stand-in for the Xamarin.Forms.GoogleMaps package (not served by NuGet here): what the map
// shows (Pin, Polyline, Circle), its icons (BitmapDescriptor) and its look (MapType, MapStyle,
// UiSettings).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace Xamarin.Forms.GoogleMaps
{
    /// <summary>The numbers are stored by the app: keep the order.</summary>
    public enum MapType
    {
        Street,
        Satellite,
        Hybrid,
        Terrain,
        None
    }

    public sealed class MapStyle
    {
        private MapStyle(string jsonStyle)
        {
            JsonStyle = jsonStyle;
        }

        public string JsonStyle { get; }

        public static MapStyle FromJson(string json) => new MapStyle(json);
    }

    public sealed class UiSettings
    {
        public bool ZoomControlsEnabled { get; set; } = true;

        public bool CompassEnabled { get; set; } = true;
    }

    /// <summary>A marker image; the bytes are read once, when it is made.</summary>
    public sealed class BitmapDescriptor
    {
        private readonly byte[] _bytes;

        internal BitmapDescriptor(string id, byte[] bytes)
        {
            Id = id;
            _bytes = bytes;
        }

        public string Id { get; }

        /// <summary>A new read-only stream over the kept bytes.</summary>
        public Stream Stream => new MemoryStream(_bytes, false);
    }

    public static class BitmapDescriptorFactory
    {
        /// <summary>Reads stream from its current position to its end.</summary>
        public static BitmapDescriptor FromStream(Stream stream, string id = null)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return new BitmapDescriptor(id, copy.ToArray());
            }
        }
    }

    public class Pin : BindableObject
    {
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin), default(string));

        public static readonly BindableProperty AddressProperty =
            BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin), default(string));

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(BitmapDescriptor), typeof(Pin), default(BitmapDescriptor));

        public static readonly BindableProperty ZIndexProperty =
            BindableProperty.Create(nameof(ZIndex), typeof(int), typeof(Pin), 0);

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public Position Position
        {
            get => (Position)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public BitmapDescriptor Icon
        {
            get => (BitmapDescriptor)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public int ZIndex
        {
            get => (int)GetValue(ZIndexProperty);
            set => SetValue(ZIndexProperty, value);
        }

        /// <summary>Any object the app attaches to the pin.</summary>
        public object Tag { get; set; }
    }

    public class Polyline : BindableObject
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(Polyline), Color.Blue);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(Polyline), 1f);

        public static readonly BindableProperty ZIndexProperty =
            BindableProperty.Create(nameof(ZIndex), typeof(int), typeof(Polyline), 0);

        public static readonly BindableProperty IsClickableProperty =
            BindableProperty.Create(nameof(IsClickable), typeof(bool), typeof(Polyline), false);

        private readonly ObservableCollection<Position> _positions = new ObservableCollection<Position>();

        public event EventHandler Clicked;

        public IList<Position> Positions => _positions;

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public int ZIndex
        {
            get => (int)GetValue(ZIndexProperty);
            set => SetValue(ZIndexProperty, value);
        }

        public bool IsClickable
        {
            get => (bool)GetValue(IsClickableProperty);
            set => SetValue(IsClickableProperty, value);
        }

        /// <summary>Any object the app attaches to the line.</summary>
        public object Tag { get; set; }

        /// <summary>
        /// What a renderer calls when the line is touched: raises Clicked if the line is clickable,
        /// and returns whether it did.
        /// </summary>
        public bool SendClicked()
        {
            if (!IsClickable)
            {
                return false;
            }

            Clicked?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }

    public class Circle : BindableObject
    {
        public static readonly BindableProperty CenterProperty =
            BindableProperty.Create(nameof(Center), typeof(Position), typeof(Circle), default(Position));

        public static readonly BindableProperty RadiusProperty =
            BindableProperty.Create(nameof(Radius), typeof(Distance), typeof(Circle), default(Distance));

        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(Circle), Color.Transparent);

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(Circle), Color.Blue);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(Circle), 1f);

        public static readonly BindableProperty ZIndexProperty =
            BindableProperty.Create(nameof(ZIndex), typeof(int), typeof(Circle), 0);

        public Position Center
        {
            get => (Position)GetValue(CenterProperty);
            set => SetValue(CenterProperty, value);
        }

        public Distance Radius
        {
            get => (Distance)GetValue(RadiusProperty);
            set => SetValue(RadiusProperty, value);
        }

        public Color FillColor
        {
            get => (Color)GetValue(FillColorProperty);
            set => SetValue(FillColorProperty, value);
        }

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public int ZIndex
        {
            get => (int)GetValue(ZIndexProperty);
            set => SetValue(ZIndexProperty, value);
        }
    }
}
