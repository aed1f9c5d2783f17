/*
 * Backs the no-GPS popup with one command that closes the popup and then asks the injected
 * essentials service to show the settings UI.
 */
using System.Windows.Input;
using Autofac;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Modals.NoGpsSetting
{
    public class NoGpsSettingModalViewModel
    {
        public NoGpsSettingModalViewModel(IModalService modalService, IXamarinEssentials xamarinEssentials)
        {
            OpenSettingCommand = new Command(async () =>
            {
                // The removal is awaited, so the settings UI is shown only after the popup is
                // dismissed.
                await modalService.RemoveModalAsync(typeof(NoGpsSettingModal), animate: true);
                xamarinEssentials.ShowSettingsUI();
            });
        }

        public ICommand OpenSettingCommand { get; set; }
    }
}
