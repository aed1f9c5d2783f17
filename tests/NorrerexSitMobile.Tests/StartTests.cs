// The app's start, as the phone makes it (host: Phone.Launch = new App(), SendStart()).
using System.Linq;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Modals.TermCondition;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void A_first_start_shows_the_terms_of_use_over_the_map()
        {
            Phone.PowerOn();
            Phone.Launch();

            Assert.Contains(PopupNavigation.Instance.PopupStack, popup => popup is TermConditionModal);
            Assert.IsType<Views.Map.Map>(UiLoop.Run(() => Xamarin.Forms.Shell.Current.CurrentPage));
            // The menu: the Shell's items, and the links that stand among them as menu items.
            var items = UiLoop.Run(() => Xamarin.Forms.Shell.Current.Items.Select(item =>
                (item.GetType().GetProperty("MenuItem")?.GetValue(item) as Xamarin.Forms.MenuItem)?.ClassId ?? item.ClassId).ToList());
            Assert.Equal(new[] { "Map", "Notifications", "Legend", "UserGuide", "ContactUs", "Website", "Settings", "About" }, items.Where(id => id != null));
        }
    }
}
