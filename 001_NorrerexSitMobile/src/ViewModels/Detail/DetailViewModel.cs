/*
 * Binding context for server-supplied detail XAML; its only command passes its parameter, as a
 * string, to OpenAsync on the essentials service resolved from the container.
 */
using System.Windows.Input;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.ViewModels.Detail
{
    public class DetailViewModel
    {
        public DetailViewModel()
        {
            var xamarinEssentials = Container.Resolve<IXamarinEssentials>();
            OpenUrlCommand = new Command(async (url) =>
            {
                await xamarinEssentials.OpenAsync(url.ToString());
            });
        }

        public ICommand OpenUrlCommand { get; set; }
    }
}
