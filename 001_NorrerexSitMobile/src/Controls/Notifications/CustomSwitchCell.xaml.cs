/*
 * A list cell with bindable label text and a toggle state, where a command created in the
 * constructor flips the toggle each time it runs.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Notifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomSwitchCell : ViewCell
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(CustomSwitchCell),
                string.Empty, BindingMode.OneWay);

        /// <summary>
        /// Defaults to two-way, so a bound source receives changes made inside the cell, such as a
        /// tap flipping false to true.
        /// </summary>
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(CustomSwitchCell),
                false, BindingMode.TwoWay);

        /// <summary>
        /// Kept private with a private setter, so only this class can assign the command; others
        /// can only read it through TappedCommand.
        /// </summary>
        private static readonly BindableProperty _tappedCommandProperty =
            BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(CustomSwitchCell),
                default, BindingMode.OneWay);

        public CustomSwitchCell()
        {
            InitializeComponent();

            // Reads the current value and stores its inverse, so two runs in a row restore the
            // starting state.
            TappedCommand = new Command(() => IsToggled = !IsToggled);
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

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }
    }
}
