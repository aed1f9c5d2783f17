// The map page's jobs as a person does them through the host (Commands, Screen): its layers, taps and
// detail panel, zoom rule, buttons, filters and map type, and locating the user.
using System;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.Maps;
using Norrerex.Sit.Mobile.Entities.Map;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Modals.NoGpsSetting;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Map;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xunit;
using Map = Xamarin.Forms.GoogleMaps.Map;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>
    /// The "App" collection keeps these tests from running in parallel with the other tests that
    /// share the Phone and Container.
    /// </summary>
    [Collection("App")]
    public class MapTests
    {
        /// <summary>
        /// Set by Start and used by Do, so every test calls Start before it sends any command.
        /// </summary>
        private Commands _do;

        // A start as after an install whose terms were accepted: a new container (the app's process) and no popup.
        private ISettingService Start(Action<ISettingService> before = null)
        {
            // The settings are changed after PowerOn but before Launch. The app therefore starts
            // with IsFirstStart false and with whatever the before callback stored.
            Phone.PowerOn();
            var settings = UiLoop.Run(() => Container.Resolve<ISettingService>());
            settings.IsFirstStart = false;
            before?.Invoke(settings);
            _do = new Commands(Phone.Launch());
            Phone.ClearPopups();
            // Waits for the startup work, such as the layer load, before the test reads the
            // screen.
            UiLoop.Settle();
            return settings;
        }

        private static string Seen() => string.Join("\n", UiLoop.Run(Screen.Read).Lines);

        /// <summary>
        /// The text of the first screen line that comes from the Google Maps Map control. It
        /// carries the map type, the pin count, the camera, the lines and circles, and the item
        /// names.
        /// </summary>
        private static string MapLine() => UiLoop.Run(Screen.Read).Lines.First(l => l.Element is Map).Text;

        /// <summary>
        /// Finds the control named "mapControl" on the current page, so it works only while the map
        /// page is shown.
        /// </summary>
        private static ContainerMap TheMap() => UiLoop.Run(() => ((Page)Shell.Current.CurrentPage).FindByName<ContainerMap>("mapControl"));

        private void Do(params string[] lines)
        {
            foreach (var line in lines) _do.Execute(line);
        }

        [Fact]
        public void The_map_opens_with_the_saved_filters_layers_and_map_type()
        {
            // Saves Terrain and a last location before launch. The map must then open on both.
            Start(s => (s.SavedMapType, s.LastLocation) = (MapType.Terrain, new Location(46.81, -71.21)));

            var map = MapLine();
            Assert.StartsWith("map (Terrain): 6 pins", map);
            Assert.Contains("camera 46.81,-71.21", map);
            Assert.Contains("2 lines, 0 circles", map);   // the event whose IsVisible is false keeps its line hidden
            Assert.Contains("EvenementStandard5002", map);
        }

        // The app's configuration with a refresh every second (MapData reads only these two).
        private sealed class EverySecond : IConfig
        {
            /// <summary>
            /// A BehaviorSubject that starts in Sleeping, so a subscriber sees Sleeping at once.
            /// ChangeState pushes each new state into it.
            /// </summary>
            public BehaviorSubject<Config.State> AppState { get; } = new BehaviorSubject<Config.State>(Config.State.Sleeping);
            public int ServerSecondsRefreshRate => 1;
            public bool AppCenterEnabled => false;
            public string AzureEndpoint => null;
            public string AzureHub => null;
            public bool IsProd => false;
            public Uri MainPageServerUrl => null;
            public string ServerUrl => null;
            public string AppCenterKey(string platform) => null;
            public void ChangeState(Config.State appState) => AppState.OnNext(appState);
        }

        [Fact]
        public void The_layers_reload_each_period_only_while_the_app_is_in_the_normal_state()
        {
            Start();
            var config = new EverySecond();
            var loads = 0;
            // Counts only the true values of DataLoaded. Interlocked is used because the loads can
            // report from a timer thread while this test thread reads the count.
            UiLoop.Run(() => new MapData(Container.Resolve<IServerService>(), config).DataLoaded.Subscribe(loaded => { if (loaded) Interlocked.Increment(ref loads); }));

            // With a refresh every second, about two ticks pass in 2.5 s. They wait while the
            // state is Sleeping, so only the initial load counts.
            Thread.Sleep(2500);
            Assert.Equal(1, loads);                   // the first load; the ticks while asleep wait
            config.ChangeState(Config.State.Normal);  // one catch-up load, then one a tick
            Thread.Sleep(2500);
            // After Normal, one catch-up load plus roughly two ticks gives at least 3 loads. Going
            // back to Sleeping stops further reloads once the test is over.
            config.ChangeState(Config.State.Sleeping);
            Assert.True(loads >= 3, $"{loads} loads");
        }

        [Fact]
        public void A_pin_or_line_tap_opens_its_card_and_the_panel_sizes_and_back_close_it()
        {
            Start();

            // Tapping the event's pin opens its single card, and the map draws one more line for
            // its hidden road section, going from 2 to 3.
            Do("pin EvenementStandard5002");
            Assert.Contains("[card 1/1, shown] Bretelle de l'autoroute 73 fermée", Seen());
            Assert.Contains("3 lines", MapLine());        // its hidden road section
            // Tapping the card title opens the full panel with minimize (f078) and close.
            // Minimizing leaves the card title showing.
            Do("tap Bretelle");
            Assert.Contains("[icon f078]", Seen());       // full: minimize and close show
            Do("tap icon f078");
            Assert.DoesNotContain("[icon f078]", Seen());
            Assert.Contains("Bretelle", Seen());
            // Expanding again and tapping f00d closes the card. A line tap then opens that line's
            // card, and back closes it.
            Do("tap Bretelle", "tap icon f00d");
            Assert.DoesNotContain("[card", Seen());
            Do("pin line 1");
            Assert.Contains("[card 1/1, shown] Autoroute 40 ouest : collision", Seen());
            Do("back");
            Assert.DoesNotContain("[card", Seen());
        }

        [Fact]
        public void A_detail_that_fails_shows_the_server_error_card()
        {
            Start();

            // The pin is tapped while offline so its detail request fails. The error card is
            // checked after going online again.
            Do("offline", "pin Traversier201", "online");

            Assert.Contains("[card 1/1, shown] Erreur", Seen());
        }

        [Fact]
        public void Pins_hide_below_zoom_7_and_a_cluster_tap_zooms_in_with_the_circles_of_the_region()
        {
            // Adds the road-condition category to the default filters, so the map starts with 2
            // circles.
            Start(s => s.SavedFilters = Configs.Constantes.SavedFilters.Append(ConditionRoutiereConstantes.Categorie));
            var map = TheMap();
            Assert.Contains("2 circles", MapLine());

            // Each camera move keeps the target and changes only the zoom. At 6 the pins hide, and
            // at 7.6 all 6 come back.
            UiLoop.Run(() => map.MoveCamera(CameraUpdateFactory.NewCameraPosition(new CameraPosition(map.CameraPosition.Target, 6))));
            UiLoop.Settle();
            Assert.StartsWith("map (Street): 0 pins", MapLine());
            UiLoop.Run(() => map.MoveCamera(CameraUpdateFactory.NewCameraPosition(new CameraPosition(map.CameraPosition.Target, 7.6))));
            UiLoop.Settle();
            Assert.StartsWith("map (Street): 6 pins", MapLine());

            // The cluster tap zooms in by one level, from 7.6 to 8.6, compared to one decimal
            // place. Only 1 circle then remains.
            Do("pin cluster 1");
            Assert.Equal(8.6, map.CameraPosition.Zoom, 1);
            Assert.Contains("1 circles", MapLine());
        }

        [Fact]
        public void The_buttons_over_the_map_open_their_pages_and_the_mail_shows_unread_messages()
        {
            Start();
            // At launch the stored messages are unread, so a red dot shows under the Email button.
            Assert.Contains("[Email]\n(red dot)", Seen());
            // Each button must navigate to its route under //Map, and back must return to the map
            // before the next button is tried.
            foreach (var (button, route) in new[] { ("Filters", "FilterTheme"), ("Warnings", "Warnings"), ("Email", "Messages"), ("Favoris", "Favorites"), ("Destination", "Destinations") })
            {
                Do("tap " + button);
                Assert.Equal("//Map/" + route, UiLoop.Run(() => Shell.Current.CurrentState.Location.ToString()));
                Do("back");
            }

            // Passing through the Messages page marks the messages read, so the dot is gone. A new
            // start with LastMessageRead set to now also opens without it.
            Assert.DoesNotContain("(red dot)", Seen());
            Start(s => s.LastMessageRead = DateTime.UtcNow);
            Assert.DoesNotContain("(red dot)", Seen());
        }

        [Fact]
        public void Filters_and_map_type_are_saved_on_leaving_and_change_the_map()
        {
            var settings = Start();

            // The filters are saved on back. Cameras are turned on and ferries turned off, both on
            // the map and in SavedFilters.
            Do("tap Filters", "tap camera.png", "tap traversiers.png", "back");
            Assert.Contains("Camera101", MapLine());
            Assert.DoesNotContain("Traversier", MapLine());
            Assert.Contains(CameraConstantes.Categorie, settings.SavedFilters);
            Do("tap Filters", "tap condition.png", "back");
            // The road-condition filter adds lines and the 2 circles.
            Assert.Contains("5 lines, 2 circles;", MapLine());
            // Traffic and the Satellite map type (its button image is street.png) are applied
            // together and saved. With conditions turned back off, the line count returns to 2.
            Do("tap Filters", "tap traffic.png", "tap street.png", "back");   // street.png: the Satellite button
            Assert.StartsWith("map (Satellite)", MapLine());
            Assert.Contains("2 lines, 0 circles, traffic;", MapLine());
            Assert.Equal(MapType.Satellite, settings.SavedMapType);
        }

        [Fact]
        public void The_gps_button_shows_the_user_or_asks_for_location_or_permission()
        {
            var settings = Start();
            // The page's BindingContext is the view model whose IsGpsEnabled the Gps button
            // toggles.
            var viewModel = (MapViewModel)UiLoop.Run(() => Shell.Current.CurrentPage).BindingContext;
            // Console output is redirected later to capture what the phone prints. The finally
            // block restores it even when an assertion fails.
            var console = Console.Out;
            try
            {
                // The Gps tap centres the map on the user's location, shows it, and saves it as
                // LastLocation.
                Do("location 46.81 -71.21", "gps off", "tap Gps");
                Assert.Contains("my location; camera 46.81,-71.21", MapLine());
                Assert.Equal(46.81, settings.LastLocation.Latitude);
                Assert.True(viewModel.IsGpsEnabled);
                Do("gps off");
                Assert.False(viewModel.IsGpsEnabled);

                // When permission is set to never, the Gps tap offers Paramètres. Tapping it makes
                // the phone print that it opens the app settings.
                Do("permission never");
                var said = new StringWriter();
                Console.SetOut(said);
                Do("tap Gps", "tap Paramètres");
                Console.SetOut(console);
                Assert.Contains("[phone] opens the app settings screen", said.ToString());
                // The next Gps tap instead shows the NoGpsSettingModal popup, and tapping
                // Continuer removes it.
                Do("tap Gps");
                Assert.IsType<NoGpsSettingModal>(PopupNavigation.Instance.PopupStack.Single());
                Do("tap Continuer");
                Assert.Empty(PopupNavigation.Instance.PopupStack);

                // With the permission not yet asked, no popup appears. The phone's own request
                // grants it, as IPermissionService then reports.
                Do("permission unasked", "tap Gps");   // as after an install: no rationale yet, the phone asks
                Assert.Empty(PopupNavigation.Instance.PopupStack);
                Assert.Equal(PermissionStatus.Granted, Container.Resolve<IPermissionService>().UserPermission.Value);
            }
            finally { Console.SetOut(console); }
        }
    }
}
