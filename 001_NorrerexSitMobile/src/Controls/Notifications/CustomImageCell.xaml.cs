using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Notifications
{
    /// <summary>
    /// Read-only row: a Font Awesome glyph followed by a text.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomImageCell : ViewCell
    {
        /// <summary>
        /// A glyph of the FontAwesomeSolid font, such as "\uF05A".
        /// </summary>
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(CustomImageCell),
                string.Empty, BindingMode.OneWay);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(CustomImageCell),
                string.Empty, BindingMode.OneWay);

        public CustomImageCell()
        {
            InitializeComponent();
        }

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
