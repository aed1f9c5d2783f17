/*
 * A Xamarin.Forms list cell that pairs a label with a time picker, exposing bindable Text and Time
 * values and a read-only tap command that moves focus to the picker. The picker's display format
 * is chosen once, at construction, from the current culture.
 */
using Norrerex.Sit.Mobile.Commun;
using Norrerex.Sit.Mobile.Configs;
using System;
using System.Globalization;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamEffects;

namespace Norrerex.Sit.Mobile.Controls.Notifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimePickerCell : ViewCell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TimePickerCell), string.Empty, BindingMode.OneWay);
        /// <summary>
        /// Bindings to Time default to two-way, so a value set on this cell is written back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty TimeProperty = BindableProperty.Create(nameof(Time), typeof(TimeSpan), typeof(TimePickerCell), null, BindingMode.TwoWay);
        /// <summary>
        /// Kept private so outside code can read TappedCommand but not replace it; only the
        /// constructor assigns it.
        /// </summary>
        private static readonly BindableProperty _commandProperty = BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(TimePickerCell), null, BindingMode.OneWay);

        public TimePickerCell()
        {
            InitializeComponent();

            // French culture gets a 24-hour format (14:30); any other culture gets 12-hour with a
            // marker (2:30 PM).
            if (CultureInfo.CurrentCulture.Equals(Constantes.FrenchCultureInfo))
            {
                timePicker.Format = "HH:mm";
            }
            else
            {
                timePicker.Format = "h:mm tt";
            }

            TappedCommand = new Command(() =>
            {
                // Focusing touches the native view, so it is queued on the UI thread whatever
                // thread executes the command.
                Device.BeginInvokeOnMainThread(() =>
                {
                    timePicker.Focus();
                });
            });
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public TimeSpan Time
        {
            get { return (TimeSpan)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }

        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(_commandProperty); }
            private set { SetValue(_commandProperty, value); }
        }
    }
}
