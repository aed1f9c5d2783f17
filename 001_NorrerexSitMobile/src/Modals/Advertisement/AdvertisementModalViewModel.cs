/*
 * Backs the advertisement modal, whose AdUrl and RedirectUrl properties raise change
 * notifications. The close command removes the modal. The redirect command opens RedirectUrl,
 * closes the modal, then records a click with App Center Analytics. Every close, including the one
 * after a redirect, also records a close event tagged with the redirect URL.
 */
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Modals.Advertisement
{
    public class AdvertisementModalViewModel : BindableBase
    {
        private readonly IModalService _modalService;
        private readonly IXamarinEssentials _xamarinEssentials;
        private string _adUrl;
        private string _redirectUrl;

        public AdvertisementModalViewModel(IXamarinEssentials xamarinEssentials, IModalService modalService)
        {
            _xamarinEssentials = xamarinEssentials;
            _modalService = modalService;

            CloseButtonCommand = new Command(async () => await CloseModal());
            // A click therefore logs two events: the close event from inside Redirect first, then
            // the click event once Redirect returns.
            RedirectCommand = new Command(async () =>
            {
                await Redirect();
                Analytics.TrackEvent(EventsConstantes.KeyAdClicked, new Dictionary<string, string> { { EventsConstantes.JsonValue, RedirectUrl } });
            });
        }

        public string AdUrl
        {
            get => _adUrl;

            set
            {
                _adUrl = value;
                OnPropertyChanged(nameof(AdUrl));
            }
        }

        public ICommand CloseButtonCommand { get; set; }

        public ICommand RedirectCommand { get; set; }

        public string RedirectUrl
        {
            get => _redirectUrl;

            set
            {
                _redirectUrl = value;
                OnPropertyChanged(nameof(RedirectUrl));
            }
        }

        public async Task CloseModal()
        {
            // The close event is sent only after the modal removal completes; if removal throws,
            // nothing is tracked.
            await _modalService.RemoveModalAsync(typeof(AdvertisementModal), true);
            Analytics.TrackEvent(EventsConstantes.KeyAdClosed, new Dictionary<string, string> { { EventsConstantes.JsonValue, RedirectUrl } });
        }

        private async Task Redirect()
        {
            await _xamarinEssentials.OpenAsync(RedirectUrl);
            await CloseModal();
        }
    }
}
