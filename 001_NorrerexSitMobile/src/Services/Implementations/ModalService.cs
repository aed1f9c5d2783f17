/*
 * Shows popup pages through the Rg.Plugins.Popup navigation stack. Before each push it removes
 * pages of the same type, and after the push it closes the shell flyout.
 */
using Norrerex.Sit.Mobile.Services.Interfaces;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class ModalService : IModalService
    {
        public ModalService(IPopupNavigation popupNavigation, INavigationService navigationService)
        {
            _popupNavigation = popupNavigation;
            _navigationService = navigationService;
        }

        public async Task PushModalAsync(PopupPage popupPage, bool animate = true)
        {
            // Existing popups of the same type are removed without animation before the new one is
            // pushed, so repeated pushes do not stack copies.
            await RemoveModalAsync(popupPage.GetType(), false);
            await _popupNavigation.PushAsync(popupPage, animate);
            _navigationService.CloseFlyout();
        }

        public async Task RemoveModalAsync(System.Type type, bool animate = true)
        {
            // Matches are copied into a list first, so removing pages does not change the sequence
            // being iterated.
            List<PopupPage> popupPageToRemove = _popupNavigation.PopupStack.Where(page => page.GetType() == type).ToList();

            foreach (var popupPage in popupPageToRemove)
            {
                await _popupNavigation.RemovePageAsync(popupPage, animate);
            }
        }

        private readonly IPopupNavigation _popupNavigation;
        private readonly INavigationService _navigationService;
    }
}
