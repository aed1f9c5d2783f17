/*
 * Backs the no-internet popup with a single command that opens the phone's settings through the
 * injected IOpenSetting service.
 */
using System.Windows.Input;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Modals.NoInternet
{
    public class NoInternetModalViewModel
    {
        public ICommand OpenSettingCommand { get; set; }
        public NoInternetModalViewModel(IOpenSetting openSetting, IModalService modalService)
        {
            OpenSettingCommand = new Command(async () =>
            {
                openSetting.OpenPhoneSetting();
            });
        }
    }
}
