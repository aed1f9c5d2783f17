// The pages the map's buttons open: warnings in force, destinations, messages.
using System.Linq;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.Accordion;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Controls.Detail;
using Norrerex.Sit.Mobile.Controls.Warnings;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Map;
using Norrerex.Sit.Mobile.ViewModels.Messages;
using Norrerex.Sit.Mobile.ViewModels.Warnings;
using Xamarin.Forms;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>
    /// Tests in the xUnit "App" collection never run in parallel with each other, so they can share
    /// the single Phone, UiLoop and Container state that each Start resets.
    /// </summary>
    [Collection("App")]
    public class MapPagesTests
    {
        // A first start with the popups of the first start put away.
        private static Commands Start()
        {
            // PowerOn comes before Launch so the app starts in a fresh state; ClearPopups
            // afterwards dismisses the first-start popups so the first tap reaches the page.
            Phone.PowerOn();
            var app = Phone.Launch();
            Phone.ClearPopups();
            return new Commands(app);
        }

        /// <summary>
        /// Runs one host command and then reads the screen on the UI loop. The lines are joined
        /// with newlines so an assertion can match text that spans several lines, as the
        /// destination list does.
        /// </summary>
        private static string Screen(Commands phone, string command)
        {
            phone.Execute(command);
            return string.Join("\n", UiLoop.Run(Host.Screen.Read).Lines);
        }

        // The accordion item of a warning region, from the line showing its name.
        private static AccordionItemView Region(string name)
        {
            // Takes the first screen line whose text starts with the name, so a prefix such as
            // "Montr" is enough. First throws if nothing matches, and the walk up through Parent
            // fails if the line has no AccordionItemView above it.
            Element element = Host.Screen.Read().Lines.First(l => l.Text.StartsWith(name)).Element;
            while (!(element is AccordionItemView)) element = element.Parent;
            return (AccordionItemView)element;
        }

        [Fact]
        public void A_warning_region_opens_its_cards_whose_gps_moves_the_map_and_stays_open_on_return()
        {
            var phone = Start();
            Assert.Contains("Montréal", Screen(phone, "tap Warnings"));
            // A second region tapped while the first loads: the first one's cards still go to its own item.
            UiLoop.Run(() =>
            {
                // Both taps run inside one UI-loop turn, so Montréal is tapped before Capitale's
                // cards can load. The check below shows that Capitale's late result still lands in
                // its own item.
                var lines = Host.Screen.Read().Lines;
                foreach (var name in new[] { "Capitale", "Montr" }) lines.First(l => l.Text.StartsWith(name)).Tap();
            });
            // Lets the pending warning loads finish before the item content is inspected.
            UiLoop.Settle();
            Assert.IsType<WarningControl>(UiLoop.Run(() => Region("Capitale").ItemContent));

            // A second tap on Capitale shows its warnings. Tapping Montréal then shows only
            // Montréal's warnings, which is why "Période de dégel" must be absent.
            var open = Screen(phone, "tap Capitale");
            Assert.Contains("Vents violents sur le pont Pierre-Laporte", open);
            Assert.Contains("Période de dégel", open);
            var other = Screen(phone, "tap Montr");
            Assert.Contains("Tunnel Louis-Hippolyte-La Fontaine", other);
            Assert.DoesNotContain("Période de dégel", other);
            // A rotation keeps the open region, and the second rotation restores the first
            // orientation for the steps that follow.
            Assert.Contains("Tunnel Louis-Hippolyte-La Fontaine", Screen(phone, "rotate"));
            Screen(phone, "rotate");

            // The card's f14e icon takes the user to the map and moves its camera to the warning's
            // coordinates.
            Assert.Contains("camera 45.589,-73.504", Screen(phone, "tap \"icon f14e\""));
            Assert.IsType<Views.Map.Map>(UiLoop.Run(() => Shell.Current.CurrentPage));
            // A DetailGpsControl that has a latitude but no longitude yet. Running its command
            // must not print "the app threw" in the captured console output.
            var half = UiLoop.Run(() => new DetailGpsControl { Latitude = "46.8" });   // the longitude not bound yet
            Assert.DoesNotContain("the app threw", LifeCycleTests.Printed(() => { UiLoop.Run(() => half.Command.Execute(null)); UiLoop.Settle(); }));
            // Going back to Warnings finds Montréal still open.
            Assert.Contains("Tunnel Louis-Hippolyte-La Fontaine", Screen(phone, "tap Warnings"));
        }

        [Fact]
        public void A_warning_detail_that_fails_shows_the_server_error_and_a_region_without_warnings_the_empty_list()
        {
            // Only the launched app's container is needed here, so the Commands that Start returns
            // are ignored.
            Start();
            var settings = Container.Resolve<ISettingService>();
            // One list whose single detail URL the server answers with an error, and one list with
            // no URLs at all. Both are inflated synchronously with Wait.
            var failed = new WarningAccordionList(Container.Resolve<IServerService>(), settings, "x", new[] { Constantes.DetailUrlStructurator("DetailAvertissement/0") });
            var empty = new WarningAccordionList(Container.Resolve<IServerService>(), settings, "y", new string[0]);
            failed.Inflate().Wait();
            empty.Inflate().Wait();

            // Each list yields a single view whose state control sits two ContentView levels down:
            // ServerError for the failed request and EmptyList when there are no URLs.
            Assert.IsType<ServerError>(((ContentView)((ContentView)failed.WarningViews.Single().Content).Content).Content);
            Assert.IsType<EmptyList>(((ContentView)((ContentView)empty.WarningViews.Single().Content).Content).Content);
        }

        [Fact]
        public void A_destination_moves_the_map_there_with_its_zoom_as_radius_and_the_list_follows_the_language()
        {
            var phone = Start();
            // The destinations are grouped under Régions and Municipalités headers, each followed
            // by its items.
            Assert.Contains("Régions\n- Capitale-Nationale\n- Montréal\nMunicipalités\n- Lévis", Screen(phone, "tap Destination"));

            // Picking a destination leaves the list for the map page. The camera moves to the
            // place, with the destination's own zoom of 11.1.
            var map = Screen(phone, "tap Sherbrooke");
            Assert.IsType<Views.Map.Map>(UiLoop.Run(() => Shell.Current.CurrentPage));
            Assert.Contains("camera 45.4042,-71.8929 zoom 11.1", map);

            // The language change runs on the UI loop. Reopening Destination then gives English
            // headers and names, such as Montreal and Québec City.
            UiLoop.Run(() => Container.Resolve<ILanguageService>().ChangeLanguage("English (Canada)"));
            Assert.Contains("Municipalities\n- Lévis\n- Montreal\n- Québec City", Screen(phone, "tap Destination"));
        }

        [Fact]
        public void Messages_are_unread_until_the_page_is_left_and_then_read()
        {
            var phone = Start();
            // The view model and settings are read through the container, so their values can be
            // checked after the page is left.
            var messages = Container.Resolve<MessagesViewModel>();
            var settings = Container.Resolve<ISettingService>();

            Screen(phone, "tap Email");
            // While the page is open, both messages still count as unread.
            Assert.Equal(2, messages.Messages.Count(m => m.Unread));
            Screen(phone, "back");
            // Leaving the page stores the newest message date as LastMessageRead, and the map's
            // notification flag turns off.
            Assert.Equal(messages.Messages.Max(m => m.Date), settings.LastMessageRead);
            Assert.False(Container.Resolve<MapViewModel>().ShowNotificationMessage);

            // On a second visit the same two messages are listed, and none of them is unread.
            Screen(phone, "tap Email");
            Assert.Equal(2, messages.Messages.Count);
            Assert.DoesNotContain(messages.Messages, m => m.Unread);
        }
    }
}
