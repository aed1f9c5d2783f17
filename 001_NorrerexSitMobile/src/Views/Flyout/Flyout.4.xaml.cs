using Norrerex.Sit.Mobile.Resources;
using Norrerex.Sit.Mobile.Views.Guide;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Flyout : Xamarin.Forms.Shell
    {
        // Dummy ref to viewModel
        ViewModels.Flyout.FlyoutViewModel vm;

        public Flyout()
        {
            // Must run first, because GoToGuideUser, GoToHome and GoToParametres stay null until
            // the XAML is loaded.
            InitializeComponent();

            GoToGuideUser.Command = new Command(() =>
            {
                Navigation.PushAsync(new Views.Guide.UserGuide(GuideType.NotConnected), true);
            });

            GoToHome.Command = new Command(() => {
                // The last entry of the navigation stack is the page currently shown.
                var page = Shell.Current.Navigation.NavigationStack[Shell.Current.Navigation.NavigationStack.Count - 1];
                Type currentPageType = page.GetType();
                // Si sur la map -> reset affichage
                if (currentPageType.Name.IndexOf("MyMap") != -1)
                {
                    Map.MyMap.ResetAffichageMap();
                }
                else
                {
                    // The leading "//" makes this an absolute route to the Map content declared in
                    // the XAML, replacing the current stack.
                    Shell.Current.GoToAsync("//Map");
                }
                });

            GoToParametres.Command = new Command(() => GoToAsync("Settings"));


        }

    }
}
