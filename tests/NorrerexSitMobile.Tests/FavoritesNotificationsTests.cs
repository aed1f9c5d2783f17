// Favourite cameras (star, Favorites page, camera detail) and notification settings (switches,
// regions and roads, the profile posted to the server), run through the host as a person would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Controls.Notifications;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Favorites;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using Xamarin.Forms;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>
    /// The tests in this class share static state with the other test classes: the Settings and
    /// Container properties and the stub server's files. Joining the shared collection keeps them
    /// from running alongside those classes.
    /// </summary>
    [Collection("App")]
    public class FavoritesNotificationsTests
    {
        /// <summary>
        /// This is resolved on every access, not kept in a field. Each Start powers the phone on
        /// and launches again, and the property then reads whatever the container holds at that
        /// moment.
        /// </summary>
        private static ISettingService Settings => Container.Resolve<ISettingService>();

        // A first start with the popups closed; the host's commands drive the app from there.
        private static Commands Start()
        {
            Phone.PowerOn();
            var app = Phone.Launch();
            Phone.ClearPopups();
            return new Commands(app);
        }

        /// <summary>
        /// Screen.Read runs on the UI loop, and only each line's text is kept. Assertions then
        /// compare whole lines exactly, such as "[icon f005]".
        /// </summary>
        private static List<string> Texts() => UiLoop.Run(Host.Screen.Read).Lines.Select(l => l.Text).ToList();

        /// <summary>
        /// Only the end of this route is checked below, for example "/CameraDetail" against
        /// "/Favorites".
        /// </summary>
        private static string Route() => UiLoop.Run(() => Shell.Current.CurrentState.Location.ToString());

        /// <summary>
        /// This replaces the whole saved list on the UI loop. Each entry has Location "old", so
        /// when the page shows the server's name instead (e.g. "Pont Pierre-Laporte" for 102), the
        /// list was refreshed from the server.
        /// </summary>
        private static void Save(params string[] ids) => UiLoop.Run(() => Settings.SavedCameras =
            ids.Select(id => new FavoritesCameras { Id = id, DetailUrl = "Camera/" + id, Location = "old" }).ToList());

        /// <summary>
        /// The stub server writes each posted notification profile here under the installation's
        /// id. Tests delete the file first, so any entry read afterwards comes from a new post.
        /// </summary>
        private static string ProfilesFile() => Path.Combine(ServerFixture.Root(), "stubs", "Server", "profiles.json");

        // Warnings on, no road chosen, and the region Capitale-Nationale open on the regions page.
        private static Commands CapitaleNationale()
        {
            var c = Start();
            c.Execute("go Notifications");
            // Reset runs first so that roads or switches left in the shared settings by an earlier
            // test do not change what this region page shows or posts.
            c.Execute($"tap {AppResources.Reset}");
            c.Execute($"set {AppResources.Warnings} on");
            c.Execute($"tap {AppResources.RegionsRoutesTitle}");
            c.Execute("tap Capitale-Nationale");
            return c;
        }

        /// <summary>
        /// The indexer gives null when the file has no entry for this installation, so the caller's
        /// next index on it throws.
        /// </summary>
        private static JToken Profile() => JObject.Parse(File.ReadAllText(ProfilesFile()))[Settings.InstallationId];

        [Fact]
        public void The_star_of_a_camera_card_saves_it_and_a_second_tap_removes_it()
        {
            var c = Start();
            c.Execute("go CameraDetail?url=Camera/101");
            // The number of f005 lines is how the test sees the star. It goes from 2 to 1 after
            // the save and back to 2 after the second tap.
            Assert.Equal(2, Texts().Count(l => l == "[icon f005]"));

            c.Execute("tap icon f005");
            var saved = Assert.Single(Settings.SavedCameras);
            // Both values come from the url the detail was opened with, "Camera/101".
            Assert.Equal(("101", "Camera/101"), (saved.Id, saved.DetailUrl));
            Assert.Equal(1, Texts().Count(l => l == "[icon f005]"));

            c.Execute("tap icon f005");
            Assert.Empty(Settings.SavedCameras);
            Assert.Equal(2, Texts().Count(l => l == "[icon f005]"));
        }

        [Fact]
        public void The_favourites_page_lists_refreshed_cameras_switches_layout_and_deletes()
        {
            var c = Start();
            Save("102");
            c.Execute("go Favorites");
            Assert.Contains("Pont Pierre-Laporte", Texts());
            Assert.DoesNotContain("old", Texts());

            // The f009 tap stores the grid layout key. Leaving and reopening the page shows that
            // it reads the stored key back, with f03a on screen.
            c.Execute("tap icon f009");
            Assert.Equal("gridTemplateFavorite", Settings.TemplateKeyFavorites);
            c.Execute("back");
            c.Execute("go Favorites");
            Assert.Contains("[icon f03a]", Texts());

            // The view model and its only row are taken before the delete. This lets the command
            // run again on a row no longer in the list, and the test passes if that run does not
            // throw.
            var favorites = Container.Resolve<FavoritesViewModel>();
            var camera = favorites.FavoritesCameras.Single();
            c.Execute("tap icon f00d");
            Assert.Empty(Settings.SavedCameras);
            Assert.Contains(AppResources.NoFavorites, Texts());
            UiLoop.Run(() => favorites.DeleteCameraCommand.Execute(camera));   // a second delete of the row already gone
        }

        [Fact]
        public void A_favourite_opens_on_its_own_page_in_portrait_and_in_the_side_pane_in_landscape()
        {
            var c = Start();
            Save("102");
            c.Execute("go Favorites");
            c.Execute("tap Pont");
            Assert.EndsWith("/CameraDetail", Route());
            Assert.Contains("Vue vers la rive sud.", Texts());

            c.Execute("back");
            // After the rotation the same tap leaves the route on /Favorites and still shows the
            // detail text.
            c.Execute("rotate");
            c.Execute("tap Pont");
            Assert.EndsWith("/Favorites", Route());
            Assert.Contains("Vue vers la rive sud.", Texts());
        }

        [Fact]
        public void Switches_and_times_change_the_model_and_reset_clears_the_kept_roads()
        {
            var c = Start();
            c.Execute("go Notifications");
            var vm = Container.Resolve<NotificationsViewModel>();
            var roads = Container.Resolve<INotificationSettingService>();
            // Road 40 is kept for region 3 before any switch is touched, so that the reset below
            // has a kept road to clear. Save writes it into Settings.
            UiLoop.Run(() =>
            {
                roads.SetRouteNotifications(3, new NotificationsRoute(40, "Autoroute") { IsNotificationsEnabled = true });
                roads.Save(Settings);
            });

            c.Execute($"set {AppResources.Warnings} on");
            c.Execute($"set {AppResources.StartTime} 07:30");
            Assert.True(vm.Model.IsWarningsNotifcationsEnabled);
            Assert.Equal(new TimeSpan(7, 30, 0), vm.Model.StartTime);
            // With warnings on and one road kept, the icon is F05A. After the reset, with warnings
            // on again and no road, it becomes F071.
            Assert.Equal("\uF05A", vm.IsAtLeastOneRouteEnabledIcon);

            UiLoop.Run(() => vm.ResetDefaultCommand.Execute(null));
            Assert.False(vm.Model.IsWarningsNotifcationsEnabled);
            Assert.Equal(TimeSpan.Zero, vm.Model.StartTime);
            Assert.Empty(Settings.DictionaryEnabledNotifications.SelectMany(r => r.Value));

            c.Execute($"set {AppResources.Warnings} on");
            Assert.Equal("\uF071", vm.IsAtLeastOneRouteEnabledIcon);
        }

        [Fact]
        public void Roads_chosen_in_a_region_are_kept_and_posted_when_the_page_is_left()
        {
            var c = CapitaleNationale();
            c.Execute("tap 40");
            // After one tap, the service already holds [40] for region 3. Only leaving the page
            // after "All" puts the region's five ids into Settings and the posted profile.
            Assert.Equal(new[] { 40 }, Container.Resolve<INotificationSettingService>().DictionaryEnabledNotifications.Value[3]);

            c.Execute($"tap {AppResources.All}");
            c.Execute("back");
            var all = new[] { 40, 73, 138, 175, 99999 };
            Assert.Equal(all, Settings.DictionaryEnabledNotifications[3]);
            var profile = Profile();
            Assert.Equal(all, profile["RegionEtRoutes"]["3"].ToObject<int[]>());
            // Themes "A" follows from the Warnings switch set in CapitaleNationale. "m" in the
            // last test follows from GeneralMessages.
            Assert.Equal(new[] { "A" }, profile["Themes"].ToObject<string[]>());
            Assert.Equal(("fr", Settings.InstallationId), ((string)profile["Langue"], (string)profile["Token"]));
        }

        [Fact]
        public void A_road_list_given_other_roads_shows_only_those_with_the_tap_command()
        {
            Start();
            var tapped = new Command(() => { });
            // The view is built on the UI loop. Giving a second source replaces the first: the
            // section then holds just one cell, with the list's ItemClickCommand as its command
            // and the item as its parameter. Setting null empties it without throwing.
            var list = UiLoop.Run(() => new CustomListView { CustomItemTemplate = new DataTemplate(typeof(RouteCell)), ItemClickCommand = tapped });
            var road = new NotificationsRoute(15, "Autoroute");

            UiLoop.Run(() => list.ItemsSource = new[] { new NotificationsRoute(40, "Autoroute"), new NotificationsRoute(73, "Autoroute") });
            UiLoop.Run(() => list.ItemsSource = new[] { road });
            var cell = (RouteCell)Assert.Single(list.Root[0]);
            Assert.Equal((tapped, road), (cell.TappedCommand, cell.TappedCommandParameter));

            UiLoop.Run(() => list.ItemsSource = null);
            Assert.Empty(list.Root[0]);
        }

        [Fact]
        public void A_road_switch_takes_no_set_and_a_touch_on_it_goes_to_its_row()
        {
            var c = CapitaleNationale();

            // "set" does not flip the road's switch. The host reports it as input-transparent and
            // taps the row "40" instead, and no line reads "switch on".
            Assert.Contains("input-transparent: a touch there goes to what holds it: tap \"40\"", LifeCycleTests.Printed(() => c.Execute("set 40 on")));
            Assert.DoesNotContain("switch on", Texts());

            // The quotes keep "switch off" as a single target. Turning that switch on leaves no
            // "switch off" line on the page.
            c.Execute("tap \"switch off\"");   // the region's "all" switch, first on the page
            Assert.DoesNotContain("switch off", Texts());
        }

        [Fact]
        public void Sleep_posts_the_profile_and_a_language_change_posts_it_again()
        {
            var c = Start();
            c.Execute("go Notifications");
            c.Execute($"tap {AppResources.Reset}");
            c.Execute($"set {AppResources.GeneralMessages} on");
            // The file is deleted before sleeping, so the "m" theme read after resume comes from a
            // post made by sleep or resume.
            File.Delete(ProfilesFile());

            c.Execute("sleep");
            c.Execute("resume");
            Assert.Equal(new[] { "m" }, Profile()["Themes"].ToObject<string[]>());

            // It is deleted again, so "en" read after the language change comes from a fresh post.
            // Themes still being "m" shows the choices were sent with it.
            File.Delete(ProfilesFile());
            UiLoop.Run(() => Container.Resolve<ILanguageService>().ChangeLanguage("English (Canada)"));
            UiLoop.Settle();
            Assert.Equal("en", (string)Profile()["Langue"]);
            Assert.Equal(new[] { "m" }, Profile()["Themes"].ToObject<string[]>());
        }
    }
}
