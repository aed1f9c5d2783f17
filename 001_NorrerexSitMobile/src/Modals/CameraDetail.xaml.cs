/*
 * Displays a camera given by the Shell query parameter "url": the page resolves its view model
 * from the container, binds to it, and passes each percent-decoded URL it receives on to
 * AddCameraUrl.
 */
using System;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.ViewModels.Favorites;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals
{
    [QueryProperty("Url", "url")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraDetail : ContentPage
    {
        private CameraDetailViewModel _cameraDetailViewModel;
        public CameraDetail()
        {
            InitializeComponent();
            _cameraDetailViewModel = Container.Resolve<CameraDetailViewModel>();
            BindingContext = _cameraDetailViewModel;
        }

        public string Url
        {
            set
            {
                // The view model is set in the constructor, so it already exists when Shell
                // assigns this property after building the page.
                _cameraDetailViewModel.AddCameraUrl(Uri.UnescapeDataString(value));
            }
        }
    }
}
