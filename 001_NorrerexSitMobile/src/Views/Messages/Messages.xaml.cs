/*
 * Page that binds to a view model taken from the container, starts a refresh each time it appears,
 * and marks the last message read when it disappears.
 */
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.ViewModels.Messages;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Messages
{
    [ExcludeFromCodeCoverage]

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Messages : ContentPage {

        private MessagesViewModel _messagesViewModel;

        public Messages () {
            InitializeComponent();

            _messagesViewModel = Container.Resolve<MessagesViewModel>();

            BindingContext = _messagesViewModel;
        }

        protected override void OnAppearing() {

            // In Xamarin.Forms, setting IsRefreshing to true also runs the RefreshView's bound
            // command.
            refreshView.IsRefreshing = true;

            base.OnAppearing();
        }

        protected override void OnDisappearing() {

            // Runs on every disappearance, including navigating away.
            _messagesViewModel.SetLastMessageRead();

            base.OnDisappearing();
        }
    }
}
