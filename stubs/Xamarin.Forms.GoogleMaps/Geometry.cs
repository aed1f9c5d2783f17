// Stand-in for the Xamarin.Forms.GoogleMaps package (not served by NuGet here): the geographic
// value types the app uses (Position, Distance, MapSpan, MapRegion, Bounds).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position : IEquatable<Position>
    {
        /// <summary>Latitude is clamped to [-90, 90]; longitude is wrapped into [-180, 180].</summary>
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);

            var wrapped = (longitude + 180.0) % 360.0;
            if (wrapped < 0)
            {
                wrapped += 360.0;
            }

            Longitude = longitude >= -180.0 && longitude <= 180.0 ? longitude : wrapped - 180.0;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public static bool operator ==(Position left, Position right) => left.Equals(right);

        public static bool operator !=(Position left, Position right) => !left.Equals(right);

        public bool Equals(Position other) => Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);

        public override bool Equals(object obj) => obj is Position other && Equals(other);

        public override int GetHashCode() => (Latitude.GetHashCode() * 397) ^ Longitude.GetHashCode();

        public override string ToString() => $"{Latitude}, {Longitude}";
    }

    public struct Distance : IEquatable<Distance>
    {
        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public double Kilometers => Meters / 1000.0;

        public static Distance FromMeters(double meters) => new Distance(meters);

        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000.0);

        public static bool operator ==(Distance left, Distance right) => left.Equals(right);

        public static bool operator !=(Distance left, Distance right) => !left.Equals(right);

        public bool Equals(Distance other) => Meters.Equals(other.Meters);

        public override bool Equals(object obj) => obj is Distance other && Equals(other);

        public override int GetHashCode() => Meters.GetHashCode();

        public override string ToString() => $"{Meters} m";
    }

    /// <summary>An area of the map given by its centre and its height and width in degrees.</summary>
    public sealed class MapSpan
    {
        private const double KilometersPerDegree = 111.32;

        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 0.0), 180.0);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 0.0), 360.0);
        }

        public Position Center { get; }

        public double LatitudeDegrees { get; }

        public double LongitudeDegrees { get; }

        /// <summary>A span reaching radius from center in each direction (a degree of latitude is about 111 km).</summary>
        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            var latitudeDegrees = radius.Kilometers / KilometersPerDegree;
            var longitudeDegrees = latitudeDegrees / Math.Max(Math.Cos(center.Latitude * Math.PI / 180.0), 1e-6);

            return new MapSpan(center, 2 * latitudeDegrees, 2 * longitudeDegrees);
        }
    }

    /// <summary>The four corners of the visible area, near being the bottom of the screen.</summary>
    public sealed class MapRegion
    {
        public MapRegion(Position nearLeft, Position nearRight, Position farLeft, Position farRight)
        {
            NearLeft = nearLeft;
            NearRight = nearRight;
            FarLeft = farLeft;
            FarRight = farRight;
        }

        public Position NearLeft { get; }

        public Position NearRight { get; }

        public Position FarLeft { get; }

        public Position FarRight { get; }
    }

    /// <summary>A latitude/longitude rectangle.</summary>
    public sealed class Bounds
    {
        public Bounds(Position southWest, Position northEast)
        {
            SouthWest = southWest;
            NorthEast = northEast;
        }

        public Position SouthWest { get; }

        public Position NorthEast { get; }

        /// <summary>The smallest rectangle holding every position.</summary>
        public static Bounds FromPositions(IEnumerable<Position> positions)
        {
            var list = positions?.ToList() ?? throw new ArgumentNullException(nameof(positions));
            if (list.Count == 0)
            {
                throw new ArgumentException("At least one position is needed.", nameof(positions));
            }

            return new Bounds(
                new Position(list.Min(p => p.Latitude), list.Min(p => p.Longitude)),
                new Position(list.Max(p => p.Latitude), list.Max(p => p.Longitude)));
        }

        /// <summary>Whether position lies inside, edges included (a rectangle crossing the 180th meridian is handled).</summary>
        public bool Contains(Position position)
        {
            if (position.Latitude < SouthWest.Latitude || position.Latitude > NorthEast.Latitude)
            {
                return false;
            }

            return SouthWest.Longitude <= NorthEast.Longitude
                ? position.Longitude >= SouthWest.Longitude && position.Longitude <= NorthEast.Longitude
                : position.Longitude >= SouthWest.Longitude || position.Longitude <= NorthEast.Longitude;
        }
    }
}
