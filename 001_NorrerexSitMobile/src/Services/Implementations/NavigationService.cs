/*
 * Forwards navigation requests to the current Xamarin.Forms Shell and reads Shell.Current on each
 * call, so a shell must be active. The modal service uses CloseFlyout to hide the side menu.
 */
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.Views;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class NavigationService : INavigationService
    {
        public IReadOnlyList<Page> NavigationStack
        {
            get
            {
                return Shell.Current.Navigation.NavigationStack;
            }
        }
        
        /// <summary>
        /// Route strings follow Shell URI routing.
        /// </summary>
        public Task GoToAsync(string route)
        {
            return Shell.Current.GoToAsync(route);
        }

        public Task PopAsync()
        {
            return Shell.Current.Navigation.PopAsync();
        }

        public Task<Page> PopModalAsync()
        {
            return Shell.Current.Navigation.PopModalAsync();
        }

        public Task PopToRootAsync()
        {
            return Shell.Current.Navigation.PopToRootAsync();
        }

        public void CloseFlyout()
        {
            Shell.Current.FlyoutIsPresented = false;
        }
    }
}
