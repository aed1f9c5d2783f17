/*
 * Shows a popup that the back button and background taps cannot dismiss, and removes itself once
 * the device regains Internet access. It subscribes to connectivity changes when constructed and
 * unsubscribes in OnDisappearing.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals.NoInternet
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoInternetModal : PopupPage
    {
        #region champs 

        private readonly IModalService _modalService;

        #endregion

        #region constructors 

        public NoInternetModal()
        {

            InitializeComponent();
            BindingContext = Container.Resolve<NoInternetModalViewModel>();
            _modalService = Container.Resolve<IModalService>();
            //Register connectivitychanged
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
                        
        }

        #endregion
        
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so it does not close the popup.
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            // Returning false keeps the popup open when the area around it is tapped.
            return false;
        }

        protected override void OnDisappearing()
        {
            // The connectivity event is static, so detaching here stops it from keeping this page
            // alive and reacting after removal.
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            base.OnDisappearing();
        }

        #region events 

        private async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs connectivityChangedEventArgs)
        {
            // Any other access level leaves the popup in place.
            if(connectivityChangedEventArgs.NetworkAccess ==NetworkAccess.Internet)
            {
                // Removal runs on a thread-pool task that is not awaited.
                System.Threading.Tasks.Task.Run(async () => {
                    //hide modal         
                    await _modalService.RemoveModalAsync(this.GetType(), true);
                });
            }
        }
        #endregion
    }
}
