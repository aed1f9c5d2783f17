using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Globalization;
using System.Windows.Input;

namespace Norrerex.Sit.Mobile.ViewModels.About
{
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel(INavigationService navigationService,
            IServerService serverService,
            IXamarinEssentials xamarinEssentials,
            ILanguageService languageService)
                : base(navigationService)
        {
            _serverService = serverService;
            // _serverService must be assigned before this line, since the subscription calls
            // LanguageChanged at once with the current culture.
            languageService.Language.Subscribe(LanguageChanged);

            // Only the year is stored; the localized title and a space are put in front when it is
            // read.
            Copyright = DateTime.Now.Year.ToString();
            Version = xamarinEssentials.VersionString;
        }

        #region Properties

        public string Copyright
        {
            get => AppResources.CopyrightTitle + " " + _copyright;
            set
            {
                // Null is ignored, which keeps the previous value and raises no change
                // notification.
                if (value != null)
                {
                    _copyright = value;
                    OnPropertyChanged();
                }
            }
        }

        public string CopyrightUrl
        {
            get => _copyrightUrl;
            set
            {
                _copyrightUrl = value;
                OnPropertyChanged();
            }
        }

        public ICommand OpenNavigationCommand { get; set; }

        public string PrivacyUrl
        {
            get => _privacyUrl;
            set
            {
                _privacyUrl = value;
                OnPropertyChanged();
            }
        }

        public string TermsUrl
        {
            get => _termsUrl;
            set
            {
                _termsUrl = value;
                OnPropertyChanged();
            }
        }

        public string Version
        {
            get => AppResources.VersionTitle + " " + _version;
            set
            {
                if (value != null)
                {
                    _version = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion

        #region Private Methods

        private void LanguageChanged(CultureInfo cultureInfo)
        {
            // The three requests run independently and may complete in any order. Each callback
            // sets one link property, which raises its own change notification.
            _serverService.Get<Url>(Constantes.ApiRouteTermeGeneral, true, true)
                .Subscribe(url =>
                {
                    // A response without Data leaves no link.
                    TermsUrl = url.Data?.UrlServer;
                });

            _serverService.Get<Url>(Constantes.ApiRoutePrivacy, true, true)
                .Subscribe(url =>
                {
                    PrivacyUrl = url.Data?.UrlServer;
                });

            _serverService.Get<Url>(Constantes.ApiRouteCopyright, true, true)
                .Subscribe(url =>
                {
                    CopyrightUrl = url.Data?.UrlServer;
                });
        }

        private string _copyright;
        private string _copyrightUrl;
        private string _privacyUrl;
        private string _termsUrl;
        private string _version;

        private IServerService _serverService;

        #endregion
    }
}
