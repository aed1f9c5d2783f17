/*
 * Shows a popup for an opened notification: the constructor resolves its view model, binds it,
 * passes it the notification's key/value data, logs an analytics event with that same data, then
 * loads the XAML.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Norrerex.Sit.Mobile.Configs;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Autofac;

namespace Norrerex.Sit.Mobile.Modals.Notification
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationModal : PopupPage
    {
        public NotificationModal(IDictionary<string, string> notificationPlayload)
        {
            var viewModel = Container.Resolve<NotificationModalViewModel>();
            // The binding context is set before InitializeComponent, so the XAML elements get the
            // view model as soon as they are created.
            this.BindingContext = viewModel;
            viewModel.AddNotificationPlayload(notificationPlayload);
            Analytics.TrackEvent(EventsConstantes.KeyNotificationOpened,notificationPlayload);
            InitializeComponent();
        }
    }
}
