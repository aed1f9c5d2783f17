/*
 * Backs a camera detail page whose body is XAML fetched from the server at run time. AddCameraUrl
 * first shows a loading view. It then swaps in the parsed server content, bound to a
 * DetailViewModel so the XAML can use its URL command, or a server error view when no data came
 * back. The close command pops the page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Detail;
using Xamarin.Forms;
using System.Reactive.Linq;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.ViewModels.Favorites
{
    public class CameraDetailViewModel : BaseViewModel
    {
        private readonly IModalService _modalService;
        private readonly IServerService _serverService;
        private ContentView _detailView;

        public CameraDetailViewModel(IServerService serverService, IModalService modalService, INavigationService navigationService) : base(navigationService)
        {
            _serverService = serverService;
            _modalService = modalService;

            CloseButtonCommand = new Command(() =>
            {
                NavigationService.PopAsync();
            });
        }

        public ICommand CloseButtonCommand { get; set; }
        public ContentView DetailView { get => _detailView; set { _detailView = value; OnPropertyChanged("DetailView"); } }

        /// <summary>
        /// The returned task completes as soon as the request is subscribed; DetailView is replaced
        /// later, when the response arrives.
        /// </summary>
        public async Task AddCameraUrl(string url)
        {
            DetailView = null;
            DetailView = new ContentView { Content = new Loading(AppResources.Loading) };
            _serverService.Get<string>(Constantes.DetailUrlStructurator(url), false, false).Subscribe(xaml =>
                {
                    var tempView = new ContentView();
                    // LoadFromXaml parses the string into tempView, and tempView is published only
                    // after its content and binding context are set.
                    if(xaml.Data != null)
                    {
                        tempView.LoadFromXaml(xaml.Data);
                        tempView.BindingContext = new DetailViewModel();
                    }
                    else
                    {
                        tempView.Content = new ServerError();
                    }

                    DetailView = tempView;
                });
        }
    }
}
