/*
 * Shows a timed snackbar popup. The constructor copies the message, background colour, placement
 * and duration into bindable properties, builds the XAML view, then starts a one-shot timer. When
 * the timer fires, it asks the modal service to remove the modal of this type with animation.
 */
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals.Snackbar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SnackBarModal
    {
        private readonly IModalService _modalService;
        private int _millisecondsDuration;

        public SnackBarModal(string message, int millisecondsDuration, Color backGroundSnackBar, LayoutOptions layoutOptions)
        {
            Message = message;
            BackGroundSnackBar = backGroundSnackBar;
            _millisecondsDuration = millisecondsDuration;
            Position = layoutOptions;

            // Resolved from the app's container while the snackbar is being built, so
            // IModalService must be registered before any snackbar is created.
            _modalService = Container.Resolve<IModalService>();

            InitializeComponent();

            // The countdown starts in the constructor, not when the modal appears, so the visible
            // time can be shorter than millisecondsDuration. For example, 3000 ms means removal is
            // requested about three seconds after construction.
            Device.StartTimer(
                TimeSpan.FromMilliseconds(millisecondsDuration),
                () =>
                {
                    // Removal is requested by type rather than by this instance, and the returned
                    // task is not awaited.
                    _modalService.RemoveModalAsync(typeof(SnackBarModal), animate: true);

                    // Returning false stops Device.StartTimer after its first tick, so removal is
                    // requested only once.
                    return false;
                });
        }

        /// <summary>
        /// These BindableProperty defaults apply only until the constructor's setters run, and the
        /// constructor always overwrites them.
        /// </summary>
        public static readonly BindableProperty BackGroundSnackBarProperty =
            BindableProperty.Create(
            propertyName: nameof(BackGroundSnackBar),
            returnType: typeof(Color),
            declaringType: typeof(SnackBarModal),
            defaultValue: Color.FromHex("#323232"),
            defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(
            propertyName: nameof(Message),
            returnType: typeof(string),
            declaringType: typeof(SnackBarModal),
            defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(
            propertyName: nameof(Position),
            returnType: typeof(LayoutOptions),
            declaringType: typeof(SnackBarModal),
            defaultValue: LayoutOptions.End,
            defaultBindingMode: BindingMode.OneWay);

        public uint AnimationDuration
        {
            get;
            set;
        }

        public Color BackGroundSnackBar
        {
            get
            {
                return (Color)GetValue(BackGroundSnackBarProperty);
            }
            set
            {
                SetValue(BackGroundSnackBarProperty, value);
            }
        }

        public string Message
        {
            get
            {
                return (string)GetValue(MessageProperty);
            }
            set
            {
                SetValue(MessageProperty, value);
            }
        }

        public LayoutOptions Position
        {
            get
            {
                return (LayoutOptions)GetValue(PositionProperty);
            }
            set
            {
                SetValue(PositionProperty, value);
            }
        }
    }
}
