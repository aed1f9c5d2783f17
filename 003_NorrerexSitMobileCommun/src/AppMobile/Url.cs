/*
 * Holds a server URL string, set through the constructor or the property.
 */
namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class Url
    {
        public Url()
        {
        }

        public Url(string url)
        {
            UrlServer = url;
        }

        public string UrlServer { get; set; }
    }
}
