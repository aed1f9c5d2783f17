/*
 * Popup page that shows release information for an AppConfig, binds to a container-resolved view
 * model, and blocks dismissal by background taps and, when no later action is offered, by the back
 * key.
 */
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
            // The config is handed over before BindingContext is set, so the first binding pass
            // already reads it.
            appViewModel.SetAppConfig(appConfig);
            BindingContext = appViewModel;
        }

        /// <summary>
        /// The back key closes an update that may be postponed; a mandatory one keeps it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // When LaterActionVisible is true this returns false, so the popup's default back
            // handling runs.
            return !((ReleaseModalViewModel)BindingContext).LaterActionVisible;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup never closes it.
            return false;
        }
    }
}
