/*
 * A latitude and longitude pair serialized as A and B.
 */
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class Point
    {
        /// <summary>
        /// An empty point sits at (0, 0).
        /// </summary>
        public Point()
        {
            Latitude = 0.0d;
            Longitude = 0.0d;
        }

        /// <summary>
        /// Values are stored as given, with no range check.
        /// </summary>
        public Point(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        [JsonProperty(PropertyName = "A")]
        public double Latitude { get; set; }

        [JsonProperty(PropertyName = "B")]
        public double Longitude { get; set; }
    }
}
