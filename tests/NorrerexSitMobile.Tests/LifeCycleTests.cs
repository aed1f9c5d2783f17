// The start-up dialogs and the app's life cycle (App.OnStart/OnSleep/OnResume → FlyoutViewModel),
// through the host's Phone, Commands and Screen, against the stub server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using MonkeyCache;
using Newtonsoft.Json.Linq;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Modals.Advertisement;
using Norrerex.Sit.Mobile.Modals.NoInternet;
using Norrerex.Sit.Mobile.Modals.Release;
using Norrerex.Sit.Mobile.Modals.Snackbar;
using Norrerex.Sit.Mobile.Modals.TermCondition;
using Norrerex.Sit.Mobile.Services.Implementations;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xunit;
using Container = Norrerex.Sit.Mobile.Autofac.Container;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>
    /// This class shares the collection, and so the static app and the stub server's files, with
    /// the other test classes.
    /// </summary>
    [Collection("App")]
    public class LifeCycleTests
    {
        /// <summary>
        /// Answers every request with 200 and the next queued body, whatever was asked. A request
        /// made after the queue is empty makes Dequeue throw InvalidOperationException.
        /// </summary>
        private sealed class Answers : HttpMessageHandler
        {
            private readonly Queue<string> _bodies;
            public Answers(params string[] bodies) => _bodies = new Queue<string>(bodies);

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token) =>
                Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(_bodies.Dequeue()) });
        }

        /// <summary>A first start of the app on a phone just switched on.</summary>
        private static Commands Start()
        {
            // Unlike the other class's Start, popups are not cleared here, so the start-up dialogs
            // remain for these tests to check.
            Phone.PowerOn();
            return new Commands(Phone.Launch());
        }

        /// <summary>
        /// Reads the popup stack itself, so a modal is found by its type even where its text is not
        /// known.
        /// </summary>
        private static bool Shows<T>() => PopupNavigation.Instance.PopupStack.OfType<T>().Any();

        private static bool Shows(string text) => UiLoop.Run(Screen.Read).Lines.Any(line => line.Text == text);

        /// <summary>
        /// Console.Out is swapped for the duration of the action and restored in finally, even if
        /// the action throws. The host's printed replies, such as "[phone] …", are returned as one
        /// string. FavoritesNotificationsTests also uses this.
        /// </summary>
        internal static string Printed(Action action)
        {
            var output = new StringWriter();
            var screen = Console.Out;
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(screen); }
            return output.ToString();
        }

        [Fact]
        public void The_terms_show_on_a_first_start_until_accepted()
        {
            var phone = Start();
            Assert.True(Shows("web page https://www.example.org/fr/conditions"));

            phone.Execute("tap Plus tard");
            phone.Execute("tap accepte");

            Assert.False(Shows<TermConditionModal>());
            var settings = Container.Resolve<ISettingService>();
            Assert.False(settings.IsFirstStart);
            // LastAdShowed is set to now so the relaunch below has only the terms question to
            // answer. The ad waits three days after the last one, as the ad test shows.
            settings.LastAdShowed = DateTime.Now;
            // Relaunching without powering on keeps the stored acceptance, so the terms stay
            // closed.
            Phone.Launch();
            Assert.False(Shows<TermConditionModal>());
        }

        [Theory]
        [InlineData("3.1.0", true)]
        [InlineData("2.9.0", false)]   // below the minimum: mandatory
        public void An_older_version_is_offered_the_store_and_later_unless_mandatory(string version, bool later)
        {
            Phone.PowerOn();
            // The version is set before Launch so the update check compares it. 3.1.0 gets a "Plus
            // tard" choice, while 2.9.0, below the minimum, does not.
            AppInfo.VersionString = version;
            var phone = new Commands(Phone.Launch());
            phone.Execute("tap \"Une mise à jour\"");
            Assert.Contains(AppInfo.PackageName, Launcher.LastOpened);
            Assert.Equal(later, Shows("[Plus tard]"));
            // The tap and the back key below close the modal only in the optional case. A
            // mandatory one stays through both.
            phone.Execute("tap Plus tard");
            Assert.Equal(!later, Shows<ReleaseModal>());
            phone.Execute("back");   // nor does the back key close a mandatory one
            Assert.Equal(!later, Shows<ReleaseModal>());
        }

        [Fact]
        public async Task A_newer_empty_cache_date_empties_the_barrel_once()
        {
            Start();
            var barrel = Container.Resolve<IBarrel>();
            var flyout = Container.Resolve<FlyoutViewModel>();
            // The stored date, 40 days ago, is older than the server's, so the first check empties
            // the barrel. The second check keeps the new entry, which shows the first one recorded
            // the server's date.
            Container.Resolve<ISettingService>().LastEmptyCache = DateTime.Now.AddDays(-40);   // the server's date: 30 days ago
            barrel.Add("entry", "x", TimeSpan.FromDays(1));

            await UiLoop.Run(() => flyout.CheckLatestVersion());
            Assert.False(barrel.Exists("entry"));
            barrel.Add("entry", "x", TimeSpan.FromDays(1));
            await UiLoop.Run(() => flyout.CheckLatestVersion());

            Assert.True(barrel.Exists("entry"));
        }

        [Fact]
        public async Task The_ad_waits_for_a_later_start_and_three_days_and_opens_its_page()
        {
            var phone = Start();
            Assert.False(Shows<AdvertisementModal>());
            var settings = Container.Resolve<ISettingService>();
            var flyout = Container.Resolve<FlyoutViewModel>();
            // The ad is not shown on a first start, so that flag is cleared by hand.
            settings.IsFirstStart = false;

            // After this first ShowAd, tapping the image opens its page and closes it. A second
            // ShowAd right away shows nothing, because three days have not passed. Moving
            // LastAdShowed back four days shows it again.
            await UiLoop.Run(() => flyout.ShowAd());
            phone.Execute("tap image");
            Assert.Equal("https://www.example.org/fr/prudence-hivernale", Launcher.LastOpened);
            Assert.False(Shows<AdvertisementModal>());
            await UiLoop.Run(() => flyout.ShowAd());
            Assert.False(Shows<AdvertisementModal>());

            settings.LastAdShowed = DateTime.Now.AddDays(-4);
            await UiLoop.Run(() => flyout.ShowAd());
            phone.Execute("tap \"icon f057\"");
            Assert.False(Shows<AdvertisementModal>());
        }

        [Fact]
        public void The_ad_closes_itself_after_its_duration()
        {
            Start();
            // The duration argument is 1 and the test waits 1300 ms, just past it. Settle then
            // lets the close run on the UI loop before the check.
            UiLoop.Run(() => Container.Resolve<IModalService>().PushModalAsync(new AdvertisementModal("https://www.example.org/ad.png", "https://www.example.org", 1)));

            Thread.Sleep(1300);
            UiLoop.Settle();

            Assert.False(Shows<AdvertisementModal>());
        }

        [Fact]
        public async Task An_answer_without_an_ad_shows_nothing()
        {
            Start();
            var settings = Container.Resolve<ISettingService>();
            settings.IsFirstStart = false;
            // MinValue makes the ad due by date, so only the answer without data can keep it
            // hidden.
            settings.LastAdShowed = DateTime.MinValue;
            // The child scope registers a ServerService over the canned handler and its own
            // FlyoutViewModel. Only this resolution sees the canned answer, and the scope is
            // disposed when the method ends.
            using var phone = Container.IContainer.BeginLifetimeScope(b =>
            {
                b.Register(c => new ServerService(c.Resolve<IConfig>(), c.Resolve<IModalService>(), c.Resolve<IBarrel>(),
                    new Answers("{\"data\":null,\"messages\":[{\"error\":1,\"message\":\"\"}]}"))).As<IServerService>();
                b.RegisterType<FlyoutViewModel>();
            });

            await UiLoop.Run(() => phone.Resolve<FlyoutViewModel>().ShowAd());

            Assert.False(Shows<AdvertisementModal>());
        }

        [Fact]
        public void Offline_shows_the_no_internet_popup_until_the_network_comes_back()
        {
            var phone = Start();
            phone.Execute("offline");
            // The popup is still there after back: the key does not dismiss it while offline.
            phone.Execute("back");
            Assert.True(Shows<NoInternetModal>());
            Assert.Contains("[phone] opens the phone's settings", Printed(() => phone.Execute("tap Paramètres")));
            phone.Execute("online");
            Assert.False(Shows<NoInternetModal>());
        }

        [Theory]
        [InlineData(null, nameof(AppResources.SlowServer))]            // the data file is missing: ServerDown
        [InlineData("{", nameof(AppResources.ServiceUnavailable))]     // not valid JSON: InternalError
        public void While_the_server_cannot_read_its_data_a_bar_shows_then_the_map_loads(string broken, string bar)
        {
            // The data file is moved aside for the launch. With null it stays missing, and "{"
            // writes invalid JSON in its place.
            var data = Path.Combine(ServerFixture.Root(), "stubs", "Server", "data.json");
            Phone.PowerOn();
            File.Move(data, data + ".aside");
            Task launch;
            try
            {
                if (broken != null) File.WriteAllText(data, broken);
                // Launch runs on another thread so the test can poll the popup stack while the
                // start is under way.
                launch = Task.Run(Phone.Launch);
                // The app's language (French) is set once it starts: the bar's text is read then.
                Assert.True(SpinWait.SpinUntil(() => PopupNavigation.Instance.PopupStack.OfType<SnackBarModal>()
                    .Any(m => m.Message == AppResources.ResourceManager.GetString(bar, AppResources.Culture)), 8000));
                // While the data cannot be read, no map line with six pins has appeared yet.
                Assert.DoesNotContain(UiLoop.Run(Screen.Read).Lines, line => line.Text.Contains(" 6 pins"));
            }
            finally
            {
                // The file is restored in finally even if an assertion fails, since later tests
                // read the same stub data.
                File.Delete(data);
                File.Move(data + ".aside", data);
            }
            launch.Wait();

            Assert.True(SpinWait.SpinUntil(() => UiLoop.Run(Screen.Read).Lines.Any(line => line.Text.StartsWith("map (Street): 6 pins")), 8000));
        }

        [Fact]
        public void Back_closes_the_ad_and_the_update_of_a_second_start_one_at_a_time()
        {
            // The terms are answered first, so the second launch is not a first start and shows
            // both the ad and the update.
            var phone = Start();
            phone.Execute("tap Plus tard");
            phone.Execute("tap accepte");
            phone = new Commands(Phone.Launch());
            Assert.True(Shows<AdvertisementModal>() && Shows<ReleaseModal>());   // either may be on top

            // Each back press closes one popup: one is left after the first press and none after
            // the second.
            phone.Execute("back");
            Assert.Single(PopupNavigation.Instance.PopupStack);
            phone.Execute("back");

            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public async Task A_saved_installation_posts_the_notification_profile_under_its_id()
        {
            Start();
            // The profile is saved with no roads at all. The relaunch then posts it under the
            // installation id, which must not be empty.
            await Container.Resolve<INotificationService>().SaveNotificationsPreference(
                new NotificationsModel { IsGeneralNotifcationsEnabled = true }, new Dictionary<int, List<int>>());

            Phone.Launch();

            var id = Container.Resolve<ISettingService>().InstallationId;
            Assert.NotEqual("", id);
            var profile = JObject.Parse(File.ReadAllText(Path.Combine(ServerFixture.Root(), "stubs/Server/profiles.json")))[id];
            Assert.Equal(new[] { "m" }, profile["Themes"].ToObject<string[]>());
        }

        [Fact]
        public void A_push_in_the_foreground_shows_a_bar_whose_tap_opens_its_detail()
        {
            var phone = Start();

            phone.Execute("push \"Vents violents\" \"Pont Pierre-Laporte\" DetailAvertissement 7001");
            // Tapping the bar by its title opens the detail, whose text the stub server holds for
            // that warning.
            phone.Execute("tap \"Vents violents\"");

            Assert.True(Shows("Camions légers et remorques : prudence."));
        }

        [Fact]
        public void Sleep_saves_the_notification_choices_and_resume_checks_permission_and_network()
        {
            var phone = Start();
            var config = Container.Resolve<IConfig>();
            // The choice is made on the view model only. Finding it in settings after sleep shows
            // that sleep saved it.
            Container.Resolve<NotificationsViewModel>().IsGeneralNotifcationsEnabled = true;

            phone.Execute("sleep");
            Assert.Equal(Config.State.Sleeping, config.AppState.Value);
            Assert.True(Container.Resolve<ISettingService>().NotificationsModel.IsGeneralNotifcationsEnabled);
            phone.Execute("permission denied");
            phone.Execute("offline");
            // Popups are cleared while asleep, so the NoInternetModal found afterwards was raised
            // by resume's network check.
            Phone.ClearPopups();
            phone.Execute("resume");

            Assert.Equal(Config.State.Normal, config.AppState.Value);
            Assert.Equal(PermissionStatus.Denied, Container.Resolve<IPermissionService>().UserPermission.Value);
            Assert.True(Shows<NoInternetModal>());
        }
    }
}
