/*
 * Describes an ad by its URL, a redirect URL and a duration.
 */
namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class MobileAd
    {
        public int Duration { get; set; }

        public string RedirectUrl { get; set; }

        public string Url { get; set; }
    }
}
