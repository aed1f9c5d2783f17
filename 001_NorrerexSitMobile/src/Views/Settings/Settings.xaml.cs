/*
 * Builds the settings page from its compile-time XAML, then binds it to a SettingsViewModel
 * obtained through Container.Resolve.
 */
using Xamarin.Forms.Xaml;
using Norrerex.Sit.Mobile.ViewModels.Settings;
using Norrerex.Sit.Mobile.Autofac;

namespace Norrerex.Sit.Mobile.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Settings
    {
        public Settings()
        {
            InitializeComponent();

            BindingContext = Container.Resolve<SettingsViewModel>();
        }
    }
}
