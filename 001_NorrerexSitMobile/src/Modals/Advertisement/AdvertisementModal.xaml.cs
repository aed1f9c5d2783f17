/*
 * Shows an advertisement as a popup page: the view model from the container receives the ad and
 * redirect URLs. If a duration is given, the page closes itself through that view model after that
 * many seconds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Norrerex.Sit.Mobile.Autofac;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals.Advertisement
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvertisementModal : PopupPage
    {
        public AdvertisementModal(string url, string redirectUrl, int durantion)
        {
            InitializeComponent();
            BindingContext = Container.Resolve<AdvertisementModalViewModel>();
            var vm = (AdvertisementModalViewModel)BindingContext;
            vm.AdUrl = url;
            vm.RedirectUrl = redirectUrl;
            
            // A duration of zero means no automatic close, and the ad stays until the user
            // dismisses it.
            if (durantion != 0)
            {
                // The duration is in seconds and is converted to milliseconds, so 5 becomes 5000
                // ms, after which the callback runs once.
                Device.StartTimer(TimeSpan.FromMilliseconds(durantion * 1000), 
                    () => {
                        // Only while this ad is still shown: the user may have closed it already.
                        if (PopupNavigation.Instance.PopupStack.Contains(this))
                            vm.CloseModal();
                        return false; // True = Repeat again, False = Stop the timer
                    });
            }
        }
    }
}
