/*
 * Drives a snack bar that shows an incoming notification's title and body. AddNotification fills
 * the bound text and builds the tap command. Tapping opens a full NotificationModal with the
 * notification's data when there is any, then closes the snack bar. The close button and the tap
 * both remove the snack bar through the shared modal service.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Hubs.Client;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Modals.Notification;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Modals.NotificationSnackBar
{
    public class NotificationSnackBarModalViewModel : BindableBase
    {
        private readonly IModalService _modalService;
        private readonly INavigationService _navigationService;
        private string _message;
        private string _title;

        public NotificationSnackBarModalViewModel(IModalService modalService, INavigationService navigationService)
        {
            _modalService = modalService;
            _navigationService = navigationService;
            // The close command is fixed at construction, unlike the tap command, which depends on
            // the notification.
            this.CloseButtonCommand = new Command(async () => { await this.CloseModal(); });
        }

        public ICommand ClickedSnackBarCommand { get; set; }

        public ICommand CloseButtonCommand { get; set; }

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged(nameof(Message));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public void AddNotification(NotificationMessageReceivedEventArgs notificationMessage)
        {
            this.Message = notificationMessage.Body;
            this.Title = notificationMessage.Title;
            // The command captures this notification, so each call replaces it and a tap acts on
            // the latest message.
            this.ClickedSnackBarCommand = new Command(async () =>
            {
               // With empty Data no detail popup opens, and the tap only closes the snack bar.
               if (notificationMessage.Data.Any()) await _modalService.PushModalAsync(new NotificationModal(notificationMessage.Data), true);
                CloseModal();
            });
        }

        /// <summary>
        /// The modal is found by the snack bar's type, so this needs no reference to the page
        /// instance.
        /// </summary>
        public async Task CloseModal()
        {
            await _modalService.RemoveModalAsync(typeof(NotificationSnackBarModal), false);
        }
    }
}
