/*
 * A named map location given by a latitude, a longitude and a zoom level.
 */
namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class Destination
    {
        public double Lat { get; set; }
        public double Long { get; set; }
        public string Name { get; set; }
        public double Zoom { get; set; }
    }
}
