/*
 * Backs the terms popup. When built, it asks the server service for the terms route and, once the
 * response arrives, stores its UrlServer in Url. The accept command marks the app as no longer on
 * first start and then removes the TermConditionModal through the modal service.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Modals.TermCondition
{
    public class TermConditionModalViewModel : BindableBase
    {
        private readonly IModalService _modalService;
        private readonly ISettingService _settingService;
        private string _url;

        public TermConditionModalViewModel(ISettingService settingService, IServerService serverService, IModalService modalService)
        {
            _settingService = settingService;
            _modalService = modalService;
            AcceptCommand = new Command(async () => await Accept());
            // Url stays null until this subscription gets a value, so anything bound to it first
            // sees null.
            serverService.Get<Url>(Constantes.ApiRouteTermeGeneral, true, true)
                .Subscribe(url =>
                {
                    Url = url.Data.UrlServer;
                });
        }

        public ICommand AcceptCommand { get; set; }

        public string Url {
            get => _url;
            set
            {
                _url = value;
                // The notification lets bindings pick up an address that arrives after
                // construction.
                OnPropertyChanged(nameof(Url));
            }
        }
        private async Task Accept()
        {
            // The flag is set before the await, so it is already false while the modal is being
            // removed.
            _settingService.IsFirstStart = false;
            await _modalService.RemoveModalAsync(typeof(TermConditionModal), true);
        }
    }
}
