/*
 * A map button control that exposes its icon, notification badge and command settings as bindable
 * properties, all one-way with fixed defaults. Tapping goes through TappedCommand, which the
 * constructor creates, into OnTapped. OnTapped runs the bound Command and then records an
 * analytics event keyed by the button's ClassId.
 */
using Microsoft.AppCenter.Analytics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrerex.Sit.Mobile.Configs;

namespace Norrerex.Sit.Mobile.Controls.Maps
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapButton
    {
        /// <summary>
        /// Defaults to null. A button with no bound command still logs its tap, because OnTapped
        /// guards the call.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(MapButton), null,
                BindingMode.OneWay);

        public static readonly BindableProperty ImageSourceLocationProperty =
            BindableProperty.Create(nameof(ImageSourceLocation), typeof(string), typeof(MapButton), string.Empty,
                BindingMode.OneWay);

        public static readonly BindableProperty NotificationNumberProperty =
            BindableProperty.Create(nameof(NotificationNumber), typeof(string), typeof(MapButton), string.Empty,
                BindingMode.OneWay);

        public static readonly BindableProperty NotificationProperty =
            BindableProperty.Create(nameof(Notification), typeof(bool), typeof(MapButton), false,
                BindingMode.OneWay);

        /// <summary>
        /// Defaults to true, while Notification defaults to false, so a new button starts with icon
        /// font mode on and its badge flag off.
        /// </summary>
        public static readonly BindableProperty UseFontAwesomeProperty =
            BindableProperty.Create(nameof(UseFontAwesome), typeof(bool), typeof(MapButton), true,
                BindingMode.OneWay);

        /// <summary>
        /// Registered through a private field and paired with a private setter, so outside code can
        /// read TappedCommand but only the control sets it.
        /// </summary>
        private static readonly BindableProperty _tappedCommandProperty =
            BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(MapButton), null,
                BindingMode.OneWay);

        public MapButton()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, so each instance gets its own command wrapping
            // OnTapped.
            TappedCommand = new Command(OnTapped);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string ImageSourceLocation
        {
            get => (string)GetValue(ImageSourceLocationProperty);
            set => SetValue(ImageSourceLocationProperty, value);
        }

        public bool Notification
        {
            get => (bool)GetValue(NotificationProperty);
            set => SetValue(NotificationProperty, value);
        }

        public string NotificationNumber
        {
            get => (string)GetValue(NotificationNumberProperty);
            set => SetValue(NotificationNumberProperty, value);
        }

        public bool UseFontAwesome
        {
            get => (bool)GetValue(UseFontAwesomeProperty);
            set => SetValue(UseFontAwesomeProperty, value);
        }

        public ICommand TappedCommand
        {
            get => (ICommand)GetValue(_tappedCommandProperty);
            private set => SetValue(_tappedCommandProperty, value);
        }

        private void OnTapped()
        {
            // The null-conditional skips execution when no command is bound, and the command
            // receives no parameter.
            Command?.Execute(null);
            // Runs after Command whether or not one was bound. The instance's ClassId is the
            // event's identifying value.
            Analytics.TrackEvent(EventsConstantes.KeyMapButton, new System.Collections.Generic.Dictionary<string, string> { {EventsConstantes.Id, ClassId }});

        }
    }
}
