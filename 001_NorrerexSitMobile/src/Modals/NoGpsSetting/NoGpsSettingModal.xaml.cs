/*
 * Popup page that takes its binding context from the container-resolved view model and closes
 * itself, with animation, when its close handler runs.
 */
using System;
using Norrerex.Sit.Mobile.Autofac;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals.NoGpsSetting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoGpsSettingModal : PopupPage
    {
        public NoGpsSettingModal()
        {
            InitializeComponent();
            this.BindingContext = Container.Resolve<NoGpsSettingModalViewModel>();
        }

        private void CloseModal(Object sender, EventArgs eventArgs)
        {
            // Removal is started on a thread-pool task and not awaited, so the handler returns at
            // once.
            Task.Run(async () => await PopupNavigation.Instance.RemovePageAsync(this, true));
        }
    }
}
