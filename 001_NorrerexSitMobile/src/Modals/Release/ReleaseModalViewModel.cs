/*
 * Backs a release-notice modal by exposing the version to show, whether a "later" action is
 * visible, and two commands. SetAppConfig fills both properties from an AppConfig and hides the
 * later action when the update is mandatory. The store command opens the app's store page. The
 * later command removes the ReleaseModal through the modal service.
 */
using System;
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Modals.Release
{
    public class ReleaseModalViewModel : BindableBase
    {
        private readonly ILatestVersion _latestVersion;
        private bool _laterVisible;
        private string _version;

        public ReleaseModalViewModel(ILatestVersion latestVersion, IModalService modalService)
        {
            _latestVersion = latestVersion;
            // Each command tracks its analytics event only after its awaited call finishes, so no
            // event is sent if that call throws.
            OpenStoreCommand = new Command(async () =>
            {
                await _latestVersion.OpenAppInStore();
                Analytics.TrackEvent(EventsConstantes.KeyReleaseOpenStore);
            });
            LaterCommand = new Command(async () =>
            {
                await modalService.RemoveModalAsync(typeof(ReleaseModal), true);
                Analytics.TrackEvent(EventsConstantes.KeyReleaseLater);
            });
        }

        public bool LaterActionVisible
        {
            get => _laterVisible;
            set
            {
                _laterVisible = value;
                OnPropertyChanged(nameof(LaterActionVisible));
            }
        }

        public System.Windows.Input.ICommand LaterCommand { get; set; }

        public System.Windows.Input.ICommand OpenStoreCommand { get; set; }

        public string Version
        {
            get => _version;
            set
            {
                _version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Until this runs, Version is null and LaterActionVisible is false, so the later action
        /// stays hidden by default.
        /// </summary>
        public void SetAppConfig(AppConfig appConfig)
        {
            Version = appConfig.CurrentVersion;
            LaterActionVisible = !appConfig.Mandatory;
        }
    }
}
