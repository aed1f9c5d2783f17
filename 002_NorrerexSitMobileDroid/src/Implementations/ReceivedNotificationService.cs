/*
 * Turns incoming push notifications into in-app modals. Messages reach Receive in two ways:
 * Register hooks the hub client's static NotificationMessageReceived event, and Subscribe hooks a
 * MessagingCenter broadcast that carries an id/type array. Receive treats a message with both a
 * title and a body as arriving in the foreground and shows a snack bar. Otherwise it clears the
 * notification tray and opens a NotificationModal built from the data payload.
 */
using Android.App;
using Android.Content;
using Hubs.Client;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Modals.Notification;
using Norrerex.Sit.Mobile.Modals.NotificationSnackBar;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.CurrentActivity;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    public class ReceivedNotificationService : IReceivedNotificationService
    {
        /// <summary>
        /// Set by each Receive call; true when the last message had both a Body and a Title.
        /// </summary>
        public bool DidReceiveNotificationInForeground { get; set; }

        public void ClearNotifications()
        {
            var notificationManager = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);

            notificationManager.CancelAll();
        }

        public void Subscribe(IModalService modalService, INavigationService navigationService)
        {
            MessagingCenter.Subscribe<MainActivity, string[]>(this, ConstantesMobile.BroadcastNotification, (sender, notification) =>
            {
                // Rebuilds a data dictionary from the broadcast array, reading the id and type at
                // the indexes named by IdBroadcastKey and TypeBroadcastKey, so the array must hold
                // both entries.
                Receive(modalService, navigationService, new NotificationMessageReceivedEventArgs() { Data = new Dictionary<string, string> { { ConstantesMobile.IdNotificationKey, notification[ConstantesMobile.IdBroadcastKey] }, { ConstantesMobile.TypeNotificationKey, notification[ConstantesMobile.TypeBroadcastKey] } } });
                MessagingCenter.Unsubscribe<string[]>(this, ConstantesMobile.BroadcastNotification);
                return;
            });
        }

        public async Task Register(IModalService modalService, INavigationService navigationService)
        {
            // Each call adds another handler to the static event, so calling Register twice makes
            // every message handled twice.
            Hubs.Client.NotificationHub.NotificationMessageReceived +=  async (sender, notificationMessage) =>
            {
                Receive(modalService, navigationService, notificationMessage);
            };
        }

        public async Task Receive(IModalService modalService, INavigationService navigationService, NotificationMessageReceivedEventArgs notificationMessage)
        {
            DidReceiveNotificationInForeground = notificationMessage.Body != null && notificationMessage.Title != null;

            if (DidReceiveNotificationInForeground)
            {
                await modalService.PushModalAsync(new NotificationSnackBarModal(notificationMessage));
            }
            else
            {
                ClearNotifications();

                // An empty data payload opens no modal.
                if (notificationMessage.Data.Count > 0)
                {
                    await modalService.PushModalAsync(new NotificationModal(notificationMessage.Data));
                }
            }
        }

        public void StartNotificationService()
        {
            CrossCurrentActivity.Current.AppContext.StartService(new Intent(CrossCurrentActivity.Current.AppContext, typeof(WindowsAzure.Messaging.NotificationHubs.FirebaseReceiver)));
        }
    }
}
