using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Notifications
{
    /// <summary>
    /// Row that leads to another page: a text, and a spinner in place of the arrow while
    /// IsRunning.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigationCell : ViewCell
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NavigationCell),
                null, BindingMode.OneWay);

        public static readonly BindableProperty IsRunningProperty =
            BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(NavigationCell),
                false, BindingMode.OneWay);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(NavigationCell),
                string.Empty, BindingMode.OneWay);

        /// <summary>
        /// Kept private so only this cell sets the command; the row's tap binds to it by name.
        /// </summary>
        private static readonly BindableProperty _tappedCommandProperty =
            BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(NavigationCell),
                null, BindingMode.OneWay);

        public NavigationCell()
        {
            InitializeComponent();

            // The tap effect still fires on a disabled cell, so the cell's IsEnabled is checked
            // here, as well as the command's own CanExecute.
            TappedCommand = new Command(() =>
            {
                if (IsEnabled && Command != null && Command.CanExecute(null))
                {
                    Command.Execute(null);
                }
            });
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool IsRunning
        {
            get => (bool)GetValue(IsRunningProperty);
            set => SetValue(IsRunningProperty, value);
        }

        public ICommand TappedCommand
        {
            get => (ICommand)GetValue(_tappedCommandProperty);
            private set => SetValue(_tappedCommandProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
