/*
 * Drives a notification popup whose body is XAML fetched from the server. AddNotificationPlayload
 * shows a loading view, requests markup addressed by the payload's notification type and id, then
 * replaces DetailView with the parsed content or a server error view. The close command removes
 * the NotificationModal through the modal service.
 */
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Detail;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrerex.Sit.Mobile.Assets;
using static Norrerex.Sit.Mobile.Assets.AppResources;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using System.Windows.Input;
using Norrerex.Sit.Mobile.ViewModels;
using Norrerex.Sit.Mobile.Commun.Constantes;

namespace Norrerex.Sit.Mobile.Modals.Notification
{
    public class NotificationModalViewModel : Common.BindableBase
    {
        #region champs

        private readonly IModalService _modalService;
        private readonly IServerService _serverService;

        #endregion

        #region rendering properties

        public ICommand CloseButtonCommand { get; set; }


        ContentView _detailView;
        /// <summary>
        /// Swapped whole rather than edited; each assignment notifies the bound page so it shows
        /// the new view.
        /// </summary>
        public ContentView DetailView
        {
            get
            {
                return _detailView;
            }
            set
            {
                _detailView = value;
                OnPropertyChanged();
            }
        }

        #endregion

        public NotificationModalViewModel(IServerService serverService, IModalService modalService)
        {
            _serverService = serverService;
            _modalService = modalService;

            CloseButtonCommand = new Command(async () =>
            {
                await CloseModal();
            });
        }

        public async Task AddNotificationPlayload(IDictionary<string, string> payload)
        {
            DetailView = new ContentView
            {
                Content = new Loading(AppResources.Loading)
            };
            // Both payload keys must exist or the indexer throws after the loading view is shown;
            // type "X" and id "5" give the path "X/5".
            _serverService.Get<string>(Configs.Constantes.DetailUrlStructurator($"{payload[ConstantesMobile.TypeNotificationKey]}/{payload[ConstantesMobile.IdNotificationKey]}")).Subscribe(xaml =>
            {
                var contentView = new ContentView();
                // A response with null Data shows the server error view instead of markup.
                if (xaml.Data != null)
                {
                    // The fetched string is parsed as XAML into this view, which then gets a new
                    // DetailViewModel as its binding context.
                    contentView.LoadFromXaml(xaml.Data);
                    contentView.BindingContext = new DetailViewModel();
                }
                else
                {
                    contentView.Content = new ServerError();
                }
                DetailView = contentView;
            });
        }

        #region commands

        async Task CloseModal()
        {
            await _modalService.RemoveModalAsync(typeof(NotificationModal), true);
        }

        #endregion
    }
}
