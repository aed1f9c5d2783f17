/*
 * A map pictogram with a category, id, type and position, serialized under the one-letter keys Z,
 * A, B and C.
 */
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class Picto
    {
        /// <summary>
        /// Position starts at (0, 0) instead of null.
        /// </summary>
        public Picto()
        {
            Position = new Point();
        }

        [JsonProperty(PropertyName = "Z")]
        public string Categorie { get; set; }

        [JsonProperty(PropertyName = "A")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "C")]
        public Point Position { get; set; }

        [JsonProperty(PropertyName = "B")]
        public string TypePicto { get; set; }
    }
}
