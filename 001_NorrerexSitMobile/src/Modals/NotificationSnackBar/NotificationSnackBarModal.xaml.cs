/*
 * Shows one received notification as a popup: it resolves its view model from the app container,
 * gives it the message, binds to it, logs an analytics event and closes itself after a fixed
 * delay.
 */
using System;
using Autofac;
using Hubs.Client;
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Configs;
using Rg.Plugins.Popup.Pages;

namespace Norrerex.Sit.Mobile.Modals.NotificationSnackBar
{
    public partial class NotificationSnackBarModal : PopupPage
    {
        private readonly NotificationSnackBarModalViewModel _notificationSnackBarModalViewModel;

        public NotificationSnackBarModal(NotificationMessageReceivedEventArgs notificationMessage)
        {
            InitializeComponent();

            _notificationSnackBarModalViewModel = Container.IContainer.Resolve<NotificationSnackBarModalViewModel>();

            _notificationSnackBarModalViewModel.AddNotification(notificationMessage);

            // The binding context is set after the notification is added, so the page binds to a
            // model that already holds the message.
            BindingContext = _notificationSnackBarModalViewModel;

            Analytics.TrackEvent(EventsConstantes.KeyNotificationModal, notificationMessage.Data);

            Xamarin.Forms.Device.StartTimer(TimeSpan.FromMilliseconds(Constantes.NotificationSnackBarModalDuration), () =>
            {
                _notificationSnackBarModalViewModel.CloseModal();
                
                // Returning false stops the timer after its first tick, so CloseModal runs only
                // once.
                return false;
            });
        }
    }
}
