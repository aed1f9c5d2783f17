/*
 * A color built from red, green and blue values with an alpha percentage and a line width,
 * serialized under the one-letter keys R, G, B, A and L.
 */
using System;
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Commun.Carte
{
    public class CouleurMobile
    {
        /// <summary>
        /// By default all values are zero, including AlphaPercentage, and LineWidth is 5.
        /// </summary>
        public CouleurMobile()
        {
            Red = 0;
            Green = 0;
            Blue = 0;
            AlphaPercentage = 0;
            LineWidth = 5;
        }

        /// <summary>
        /// Parses "r,g,b[,x,w]". The fourth value is ignored and alpha is always 100. The fifth
        /// value is a percentage of width 5: "255,0,0,1,60" gives 60/100*5 = 3, and no fifth value
        /// gives 5. Fewer than three values, or a part that is not a number, throws.
        /// </summary>
        public CouleurMobile(string rgbaColor)
        {
            var values = rgbaColor.Split(',');

            Red = int.Parse(values[0]);
            Green = int.Parse(values[1]);
            Blue = int.Parse(values[2]);
            AlphaPercentage = 100;
            LineWidth = (int) Math.Round((values.Length > 4 ? double.Parse(values[4]) : 100) / 100 * 5);
        }

        [JsonProperty(PropertyName = "A")]
        public int AlphaPercentage { get; set; }

        [JsonProperty(PropertyName = "B")]
        public int Blue { get; set; }

        [JsonProperty(PropertyName = "G")]
        public int Green { get; set; }

        [JsonProperty(PropertyName = "L")]
        public int LineWidth { get; set; }

        [JsonProperty(PropertyName = "R")]
        public int Red { get; set; }
    }
}
