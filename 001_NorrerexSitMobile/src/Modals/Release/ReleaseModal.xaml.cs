using Autofac;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Modals.Release;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals.Release
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReleaseModal : PopupPage
    {
        public ReleaseModal(AppConfig appConfig)
        {
            InitializeComponent();
            var appViewModel = Container.IContainer.Resolve<ReleaseModalViewModel>();
            appViewModel.SetAppConfig(appConfig);
            BindingContext = appViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }
    }
}
