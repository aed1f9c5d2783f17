/*
 * Runs the app lifecycle and the flyout menu. OnStart sets up notification handling, App Center
 * analytics and crash reporting, and the notification hub. It also starts connectivity tracking
 * and the terms modal, begins the version and cache check without awaiting it, and then shows an
 * advertisement. OnResume and OnSleep switch the config state and recheck permissions and
 * connectivity. Menu commands open email, the website or a PDF link, log an analytics event and
 * close the Shell flyout. The legend, FAQ and user guide URLs are fetched when the flyout loads
 * and again on each language change, and timestamps in settings control cache emptying and ad
 * display.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MonkeyCache;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Modals.Advertisement;
using Norrerex.Sit.Mobile.Modals.Release;
using Norrerex.Sit.Mobile.Modals.TermCondition;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;
using Constantes = Norrerex.Sit.Mobile.Configs.Constantes;
using Model = Norrerex.Sit.Mobile.ViewModels.FilterTheme.Model;
using Hubs.Client;
using Norrerex.Sit.Mobile.Adapters;
using Norrerex.Sit.Mobile.Assets;
using Xamarin.Essentials;

namespace Norrerex.Sit.Mobile.ViewModels.Flyout
{
    public class FlyoutViewModel : Common.BaseViewModel
    {
        private IBarrel _barrel;
        private IConfig _config;
        private string _faqUrl;
        private string _legendUrl;
        private IModalService _modalService;
        private IPermissionService _permissionService;
        private IReceivedNotificationService _receivedNotificationService;
        private readonly ILanguageService _languageService;
        private readonly INotificationService _notificationService;

        private IServerService _serverService;
        private ISettingService _settingService;
        private string _userGuideUrl;
        private IXamarinEssentials _xamarinEssentials;


        public FlyoutViewModel(ISettingService settingService,
            IModalService modalService,
            IConfig config,
            INavigationService navigationService,
            IXamarinEssentials xamarinEssentials,
            IServerService serverService,
            IPermissionService permissionService,
            IBarrel barrel,
            IReceivedNotificationService receivedNotificationService,
            ILanguageService languageService, INotificationService notificationService) : base(navigationService)
        {
            _xamarinEssentials = xamarinEssentials;
            _serverService = serverService;
            _settingService = settingService;
            _barrel = barrel;
            _modalService = modalService;
            _receivedNotificationService = receivedNotificationService;
            _languageService = languageService;
            _notificationService = notificationService;
            _config = config;
            _permissionService = permissionService;
            // The subscription is made at construction, while Register runs later in OnStart; both
            // take the same modal and navigation services.
            _receivedNotificationService.Subscribe(_modalService, NavigationService);
          

            OpenMailCommand = new Command(async () =>
            {
                await _xamarinEssentials.ComposeAsync(GetEmailMessage());
                Analytics.TrackEvent(EventsConstantes.KeyFlyoutClicked,
                    new Dictionary<string, string>
                    {
                        {EventsConstantes.Id, EventsConstantes.ContactUs},
                    });
                // The flyout closes only after the email composer call returns and the event is
                // logged.
                Shell.Current.FlyoutIsPresented = false;
            });

            OpenWebSiteCommand = new Command(async () =>
            {
                await _xamarinEssentials.OpenAsync(_config.MainPageServerUrl);
                Analytics.TrackEvent(EventsConstantes.KeyFlyoutClicked,
                    new Dictionary<string, string>
                    {
                        {EventsConstantes.Id, EventsConstantes.WebSite},
                    });
                Shell.Current.FlyoutIsPresented = false;
            });

            // The second lambda is CanExecute and rejects a null url, such as one of the URL
            // properties before its server response has arrived.
            OpenPdfCommand = new Command<string>(
                async (url) =>
                {
                    await _xamarinEssentials.BrowserOpenAsync(url);
                    Analytics.TrackEvent(EventsConstantes.KeyFlyoutClicked,
                        new Dictionary<string, string>
                        {
                            {EventsConstantes.Id, EventsConstantes.OpenPdf},
                            {EventsConstantes.JsonValue, url}
                        });
                    Shell.Current.FlyoutIsPresented = false;
                },
                url => url != null);

            // Loading the flyout starts the three URL requests; LanguageChanged starts them again
            // later.
            FlyoutLoadedCommand = new Command(() => GetPdfUrls(_serverService));
        }

        // ReSharper disable once IdentifierTypo
        public string FAQUrl
        {
            get => _faqUrl;
            set
            {
                _faqUrl = value;
                OnPropertyChanged(nameof(FAQUrl));
            }
        }

        // ReSharper disable once IdentifierTypo
        public string LegendUrl
        {
            get => _legendUrl;
            set
            {
                _legendUrl = value;
                OnPropertyChanged(nameof(LegendUrl));
            }
        }

        public ICommand FlyoutLoadedCommand { get; set; }

        public ICommand OpenMailCommand { get; set; }

        // ReSharper disable once IdentifierTypo
        public ICommand OpenPdfCommand { get; set; }

        // ReSharper disable once IdentifierTypo
        public ICommand OpenUserGuideCommand { get; set; }
        public ICommand OpenWebSiteCommand { get; set; }

        // ReSharper disable once IdentifierTypo
        public string UserGuideUrl
        {
            get => _userGuideUrl;
            set
            {
                _userGuideUrl = value;
                OnPropertyChanged(nameof(UserGuideUrl));
            }
        }


        // Vérification s'il y a une mise à jour
        // ReSharper disable once MemberCanBePrivate.Global
        public async Task CheckLatestVersion()
        {
            // The app's version string and runtime platform are built into the request URL, so the
            // server answers for this exact build.
            var response = await _serverService
                .Get<AppConfig>(Constantes.AppConfigUrlStructurator(
                        _xamarinEssentials.VersionString,
                        _xamarinEssentials.RuntimePlatform)
                    , true, false);

            // The update prompt and cache check are skipped whenever the server response carries a
            // version error.
            if (!response.ListApiMessages.Contain(ErrorTypes.VersionError))
            {
                if (response.Data.UpdateAvailable)
                {
                    await _modalService.PushModalAsync(new ReleaseModal(response.Data), true);
                }

                // The cache is emptied on the first check, when LastEmptyCache is still MinValue.
                // It is also emptied when the server's EmptyCache time, parsed with the current
                // culture, is later than the last emptying. Storing DateTime.Now afterwards means
                // later launches skip this until the server publishes a later time.
                if (_settingService.LastEmptyCache == DateTime.MinValue ||
                    _settingService.LastEmptyCache < DateTime.Parse(response.Data.EmptyCache))
                {
                    _barrel.EmptyAll();
                    _settingService.LastEmptyCache = DateTime.Now;
                    Analytics.TrackEvent(EventsConstantes.KeyEmptyCache);
                }
            }
        }

        public async Task CheckUserAgreement()
        {
            // The terms modal appears only while IsFirstStart is set; ShowAd checks the same flag
            // so both modals never open on a first start.
            if (_settingService.IsFirstStart)
            {
                await _modalService.PushModalAsync(new TermConditionModal(),true);
            }
        }

        public async Task OnResume()
        {
            // Resuming sets the state back to Normal before rechecking permissions and
            // connectivity.
            _config.ChangeState(Config.State.Normal);
            await _permissionService.CheckPermission();
            await _serverService.CheckConnectivity();
        }

        public async Task OnSleep()
        {
            _config.ChangeState(Config.State.Sleeping);
        }


        public async Task OnStart()
        {
            
            // Received-notification handling is registered before the hub starts, so it is ready
            // when notifications arrive.
            await _receivedNotificationService.Register(_modalService, NavigationService);
            // The App Center key is chosen by the platform name, and analytics and crash reporting
            // are started together.
            AppCenter.Start(_config.AppCenterKey(DeviceInfo.Platform.ToString()),
                typeof(Analytics), typeof(Crashes));
            NotificationHub.SetInstallationEnrichmentAdapter(new InstallationExpirationAdapter());
            // The handler is attached before Start, so an installation saved during start-up is
            // still recorded.
            NotificationHub.InstallationSaved += OnInstallatedSaved;
            NotificationHub.Start(_config.AzureEndpoint, _config.AzureHub);
            _receivedNotificationService.StartNotificationService();
            
            await Analytics.SetEnabledAsync(_config.AppCenterEnabled);
            _config.ChangeState(Config.State.Normal);
            _serverService.SubscribeConnectivityChanged();
            
            await CheckUserAgreement();
            
            // Not awaited, so OnStart goes on to the connectivity check and the ad while the
            // version check runs.
            CheckLatestVersion();
            
            await _serverService.CheckConnectivity();

            // Subscribed only at the end of start-up; each language emission fetches the PDF URLs
            // again.
            _languageService.Language.Subscribe(LanguageChanged);
            await ShowAd();
        }
        
        /// <summary>
        /// The hub's installation id is stored in settings and handed to the notification service,
        /// so the saved notification profile is tied to this installation.
        /// </summary>
        private void OnInstallatedSaved(object sender, InstallationSavedEventArgs e)
        {
            _settingService.InstallationId = e.Installation.InstallationId;
            
            _notificationService.SaveCurrentNotificationProfile(e.Installation.InstallationId);
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public async Task ShowAd()
        {
            var apiResponse = await _serverService.Get<MobileAd>(Constantes.ApiRouteCurrentAd);
            // An ad is shown only if three things hold: the server reports an ad (no NoAds
            // message), DaysBeforeAd days have passed since LastAdShowed, and this is not a first
            // start. For example, if DaysBeforeAd were 3 and the last ad was two days ago, nothing
            // is shown.
            if (!apiResponse.ListApiMessages.Contain(ErrorTypes.NoAds) &&
                _settingService.LastAdShowed.AddDays(Constantes.DaysBeforeAd) < DateTime.Now &&
                !_settingService.IsFirstStart)
            {
                await _modalService.PushModalAsync(
                    new AdvertisementModal(apiResponse.Data.Url, apiResponse.Data.RedirectUrl,
                        apiResponse.Data.Duration), true);
                // The time is recorded after the modal push completes, which starts the next
                // waiting period.
                _settingService.LastAdShowed = DateTime.Now;
            }
        }

        /// <summary>
        /// The email carries formatted device info in a plain-text body, and the subject adds the
        /// runtime platform.
        /// </summary>
        private EmailMessage GetEmailMessage()
        {
            return new EmailMessage
            {
                To = new List<string> {AppResources.Quebec511Email},
                BodyFormat = EmailBodyFormat.PlainText,
                Body = _xamarinEssentials.FormatDeviceInfo,
                Subject = AppResources.Quebec511 + " " + _xamarinEssentials.RuntimePlatform
            };
        }
        
        private void LanguageChanged(System.Globalization.CultureInfo cultureInfo)
        {
            GetPdfUrls(_serverService);
        }


        [SuppressMessage("ReSharper", "IdentifierTypo")]
        private void GetPdfUrls(IServerService serverService)
        {
            // The three requests run independently, and each property is set when its own response
            // arrives, so the URLs can fill in any order.
            serverService.Get<Url>(Constantes.ApiRouteLegend, true, true)
                .Subscribe(url => { LegendUrl = url.Data.UrlServer; });
            serverService.Get<Url>(Constantes.ApiRouteFaq, true, true)
                .Subscribe(url => { FAQUrl = url.Data.UrlServer; });
            serverService.Get<Url>(Constantes.ApiRouteUserGuide, true)
                .Subscribe(url => { UserGuideUrl = url.Data.UrlServer; });
        }
    }
}
