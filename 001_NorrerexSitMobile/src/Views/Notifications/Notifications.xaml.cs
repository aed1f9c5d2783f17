/*
 * Wires a page to its view model: state is checked on each appearance, saved on each
 * disappearance, and reset clicks are forwarded through a static event.
 */
using System;
using Autofac;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Notifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Notifications : ContentPage
    {
        /// <summary>
        /// Static, so handlers subscribe without holding a page instance.
        /// </summary>
        public static event EventHandler<EventArgs> ResetButtonClicked;

        public Notifications()
        {
            InitializeComponent();
            BindingContext = Autofac.Container.Resolve<NotificationsViewModel>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as NotificationsViewModel).CheckState();
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            // OnDisappearing returns to its caller at this await, so leaving the page does not
            // wait for Save to finish.
            await (BindingContext as NotificationsViewModel).Save();
        }

        private void OnResetButtonClicked(object sender, EventArgs e)
        {
            ResetButtonClicked?.Invoke(sender, e);
        }
    }
}
