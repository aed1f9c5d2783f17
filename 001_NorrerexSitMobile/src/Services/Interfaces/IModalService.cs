/*
 * Pushes popup pages and removes them by Type rather than by instance; animation is on by default.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface IModalService
    {
        #region Methods

        Task PushModalAsync(PopupPage popupPage, bool animate = true);

        Task RemoveModalAsync(System.Type type, bool animate = true);

        #endregion
    }
}
