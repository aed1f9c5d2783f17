/*
 * Starts the Xamarin.Forms app by applying the saved language and default theme, showing the
 * Flyout page, then forwarding the start, sleep and resume lifecycle events to a
 * container-resolved FlyoutViewModel.
 */
using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.Resources;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile
{
    [ExcludeFromCodeCoverage]
    public partial class App : Application 
    {
        private readonly FlyoutViewModel _flyoutViewModel;
        
        public App()
        {
            var settingsService = Container.Resolve<ISettingService>();
            // Culture is set before InitializeComponent and page creation, so localized text
            // resolved while they load follows the saved language.
            ResourceManagerHelper.Instance.SetCulture(settingsService.SavedLanguage);

            InitializeComponent();
            Container.Resolve<IThemeHelper>().SetDefaultTheme();
            MainPage = new Views.Flyout.Flyout();
            // The lifecycle overrides below await this view model, which is assigned once here.
            _flyoutViewModel = Container.Resolve<FlyoutViewModel>();
        }

        protected override async void OnResume()
        {
            await _flyoutViewModel.OnResume();
        }

        protected override async void OnSleep()
        {
            await _flyoutViewModel.OnSleep();
        }
        
        protected override async void OnStart()
        {
            await _flyoutViewModel.OnStart();
        }
    }
}
