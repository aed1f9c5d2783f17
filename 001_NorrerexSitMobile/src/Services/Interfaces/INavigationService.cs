/*
 * Navigation contract covering string-route navigation, stack pops, a modal pop that returns the
 * removed page, and closing the flyout.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface INavigationService
    {
        #region Properties

        /// <summary>
        /// Read-only view of the page stack; callers cannot change it through this list.
        /// </summary>
        IReadOnlyList<Page> NavigationStack { get; }

        #endregion


        #region Methods

        Task GoToAsync(string route);
        Task PopAsync();
        Task<Page> PopModalAsync();
        Task PopToRootAsync();
        void CloseFlyout();
        #endregion
    }
}
