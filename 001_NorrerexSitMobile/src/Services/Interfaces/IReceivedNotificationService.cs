/*
 * Notification reception contract offering a foreground flag, clearing, starting, and wiring to
 * the modal and navigation services.
 */
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.Commun.AppMobile;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface IReceivedNotificationService
    {
        #region Properties

        bool DidReceiveNotificationInForeground { get; }

        #endregion


        #region Methods

        void ClearNotifications();
        /// <summary>
        /// Register is async and Subscribe is synchronous; both get the modal and navigation
        /// services as parameters instead of holding them.
        /// </summary>
        Task Register(IModalService modalService, INavigationService navigationService);
        void Subscribe(IModalService modalService, INavigationService navigationService);
        void StartNotificationService();

        #endregion
    }
}
