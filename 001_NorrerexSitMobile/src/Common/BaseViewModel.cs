/*
 * Base for view models that supplies a back command, which pops the navigation stack to its root
 * through the injected navigation service.
 */
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Common
{
    public abstract class BaseViewModel : BindableBase
    {
        protected BaseViewModel(INavigationService navigationService)
        {
            BackCommand = new Command(async () => await GoBack());
            NavigationService = navigationService;
        }

        /// <summary>
        /// The new modifier hides the inherited property of the same name, so this class and its
        /// subclasses read the injected service.
        /// </summary>
        protected new INavigationService NavigationService { get; }

        public ICommand BackCommand { get; protected set; }

        protected virtual async Task GoBack() => await NavigationService.PopToRootAsync();
    }
}
