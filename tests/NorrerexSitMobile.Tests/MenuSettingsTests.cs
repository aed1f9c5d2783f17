// The flyout menu, its links, About, the back key on the map, and the settings (dark mode, language),
// driven as a person would through the host's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Assets.Themes;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>
    /// The "App" collection keeps these tests from running in parallel with the others that share
    /// the Phone and Container.
    /// </summary>
    [Collection("App")]
    public class MenuSettingsTests
    {
        // A first start with its popups (terms, update) put away, and nothing opened yet.
        private static Commands Start()
        {
            // No popup clears are needed afterwards, because the app is launched fresh and then
            // cleared once.
            Phone.PowerOn();
            var phone = new Commands(Phone.Launch());
            Phone.ClearPopups();
            return phone;
        }

        private static List<string> Texts() => UiLoop.Run(Screen.Read).Lines.Select(l => l.Text).ToList();

        /// <summary>
        /// The current Shell route, such as "//Map/Settings", read on the UI loop.
        /// </summary>
        private static string Location => UiLoop.Run(() => Shell.Current.CurrentState.Location.ToString());

        private static bool MenuOpen => UiLoop.Run(() => Shell.Current.FlyoutIsPresented);

        [Fact]
        public void The_menu_button_opens_the_flyout_and_its_items_go_to_their_pages()
        {
            var phone = Start();
            // The flyout button opens the menu, and choosing an item navigates and closes it. The
            // "menu" command reopens it for the route back to the map.
            phone.Execute("tap Flyout");
            Assert.True(MenuOpen);
            phone.Execute("tap Paramètres");
            Assert.Equal("//Map/Settings", Location);
            Assert.False(MenuOpen);
            phone.Execute("menu");
            phone.Execute("tap Carte");
            Assert.Equal("//Map", Location);
        }

        [Fact]
        public void The_menu_links_open_the_legend_the_mail_and_the_website()
        {
            var phone = Start();
            // The menu is reopened before each item because every link closes it.
            foreach (var item in new[] { "Légende", "Nous joindre", "Site Web" }) { phone.Execute("menu"); phone.Execute("tap " + item); }

            Assert.Equal("https://www.example.org/fr/legende.pdf", Browser.LastOpened);
            // The contact mail goes to the contact address, and its body is the device information
            // that IXamarinEssentials formats.
            Assert.Equal(new[] { "contact@example.com" }, Email.LastOpened.To);
            Assert.Equal(Container.Resolve<IXamarinEssentials>().FormatDeviceInfo, Email.LastOpened.Body);
            Assert.Equal(Container.Resolve<IConfig>().MainPageServerUrl.ToString(), Launcher.LastOpened);
            Assert.False(MenuOpen);
        }

        [Fact]
        public void A_pdf_link_not_yet_arrived_leaves_its_item_disabled()
        {
            var phone = Start();
            // With no guide URL, tapping Guide does nothing, and the flyout stays open.
            UiLoop.Run(() => Container.Resolve<FlyoutViewModel>().UserGuideUrl = null);
            phone.Execute("menu");
            phone.Execute("tap Guide");
            Assert.True(MenuOpen);
        }

        [Fact]
        public void About_shows_the_version_and_year_and_opens_its_links()
        {
            var phone = Start();
            phone.Execute("menu");
            phone.Execute("tap À propos");
            var texts = string.Join("\n", Texts());
            Assert.Contains("Version de l'application 3.1.0", texts);
            Assert.Contains($"Droits d'auteur {DateTime.Now.Year}", texts);
            phone.Execute("tap Conditions");
            Assert.Equal("https://www.example.org/fr/conditions", Launcher.LastOpened);
            phone.Execute("tap Protection");
            Assert.Equal("https://www.example.org/fr/confidentialite", Launcher.LastOpened);
            phone.Execute("tap Droits");
            Assert.Equal("https://www.example.org/fr/droits", Launcher.LastOpened);
        }

        [Fact]
        public void Back_on_the_map_closes_the_detail_panel_before_it_lets_the_press_through()
        {
            var phone = Start();
            // The first back press is handled because it closes the detail panel the pin opened.
            // The second is not handled, so the press goes on to the system.
            phone.Execute("pin EvenementStandard5001");
            Assert.True(UiLoop.Run(() => Shell.Current.SendBackButtonPressed()));
            Assert.False(UiLoop.Run(() => Shell.Current.SendBackButtonPressed()));
        }

        [Fact]
        public void Dark_mode_swaps_the_theme_and_the_next_start_opens_in_it()
        {
            var phone = Start();
            phone.Execute("go Settings");
            phone.Execute("tap Mode sombre");
            // Dark mode replaces the merged theme with a single DarkTheme. A new launch reads the
            // saved choice and opens in it.
            Assert.IsType<DarkTheme>(UiLoop.Run(() => Application.Current.Resources.MergedDictionaries.Single()));
            Phone.Launch();
            Assert.IsType<DarkTheme>(UiLoop.Run(() => Application.Current.Resources.MergedDictionaries.Single()));
        }

        [Fact]
        public void English_translates_the_screen_the_menu_and_the_routes_and_is_kept()
        {
            var phone = Start();
            // The menu is opened first so its rows exist in French. The check after the switch
            // shows that they are retranslated and not rebuilt.
            phone.Execute("menu");   // the menu's rows are made in French first
            phone.Execute("go Settings");
            phone.Execute("set Français English");

            Assert.Equal("Settings", UiLoop.Run(() => Shell.Current.CurrentPage.Title));
            phone.Execute("menu");
            Assert.Contains("About", Texts());
            // The switch also changes the API route prefix and the legend URL to their English
            // versions.
            Assert.StartsWith("en/", Constantes.ApiRouteCarte);
            Assert.Equal("https://www.example.org/en/legend.pdf", Container.Resolve<FlyoutViewModel>().LegendUrl);
            // After a relaunch the culture stays English.
            Phone.Launch();
            Assert.Equal("en", AppResources.Culture.TwoLetterISOLanguageName);
        }
    }
}
