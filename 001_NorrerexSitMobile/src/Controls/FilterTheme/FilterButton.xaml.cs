/*
 * Implements a grid-based filter toggle with bindable command, image path, label text and active
 * flag. Every change to IsButtonActive runs ChangeColor through the static callback. ChangeColor
 * sets BorderTextColor, which raises its own change notification for bindings, and restyles
 * labelTheme. The constructor calls ChangeColor only after InitializeComponent, because labelTheme
 * exists only once the XAML has loaded.
 */
using System.Windows.Input;
using Norrerex.Sit.Mobile.Configs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.FilterTheme
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterButton : Grid
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(FilterButton), null,
                propertyChanged: null,
                defaultValueCreator: null);


        public static readonly BindableProperty ImageSourceLocationProperty =
            BindableProperty.Create(nameof(ImageSourceLocation), typeof(string), typeof(FilterButton),
                string.Empty,
                BindingMode.OneWay,
                propertyChanged: null,
                defaultValueCreator: null);

        /// <summary>
        /// Two-way binding lets the active state flow back to the binding source. Each change
        /// reaches ChangeColor through IsButtonActivePropertyChanged.
        /// </summary>
        public static readonly BindableProperty IsButtonActiveProperty =
            BindableProperty.Create(nameof(IsButtonActive), typeof(bool), typeof(FilterButton), false, BindingMode.TwoWay,
                propertyChanged: IsButtonActivePropertyChanged,
                defaultValueCreator: null);

        public static readonly BindableProperty LabelTextProperty =
            BindableProperty.Create(nameof(LabelText), typeof(string), typeof(FilterButton), string.Empty,
                propertyChanged: null,
                defaultValueCreator: null);

        /// <summary>
        /// BorderTextColor is a plain property, not a bindable one, so bindings see changes only
        /// through the notification in its setter. It starts at the inactive color, which matches
        /// the false default of IsButtonActive.
        /// </summary>
        private Color _borderTextColor { get; set; } = Constantes.InactiveColor;

        public FilterButton()
        {
            InitializeComponent();
            // The change callback does not run for the default false value, so this call applies
            // the inactive styling at creation.
            ChangeColor();
        }

        public Color BorderTextColor
        {
            get => _borderTextColor;
            set
            {
                _borderTextColor = value;
                // Without this notification, anything bound to BorderTextColor would keep its old
                // color.
                OnPropertyChanged(nameof(BorderTextColor));
            }
        }


        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string ImageSourceLocation
        {
            set => SetValue(ImageSourceLocationProperty, value);
            get => (string) GetValue(ImageSourceLocationProperty);
        }

        public bool IsButtonActive
        {
            set => SetValue(IsButtonActiveProperty, value);
            get => (bool) GetValue(IsButtonActiveProperty);
        }

        public string LabelText
        {
            set => SetValue(LabelTextProperty, value);
            get => (string) GetValue(LabelTextProperty);
        }

        public static void IsButtonActivePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast holds because the property is registered with FilterButton as its declaring
            // type.
            var control = (FilterButton) bindable;
            control.ChangeColor();
        }

        public void ChangeColor()
        {
            if (IsButtonActive)
            {
                BorderTextColor = Constantes.ActiveColor;
                labelTheme.FontAttributes = FontAttributes.Bold;
                // Both states use size 15, so only the weight and the colors tell them apart.
                labelTheme.FontSize = 15;
                // When active, the text takes the border color; when inactive, it uses a separate
                // text color.
                labelTheme.TextColor = BorderTextColor;
            }
            else
            {
                BorderTextColor = Constantes.InactiveColor;
                labelTheme.FontAttributes = FontAttributes.None;
                labelTheme.FontSize = 15;
                labelTheme.TextColor = Constantes.TextColor;
            }
        }
    }
}
