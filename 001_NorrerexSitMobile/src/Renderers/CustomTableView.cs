/*
 * A TableView preset for settings-style screens, with a transparent background, 60-unit rows and a
 * bindable separator color.
 */
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Renderers
{
    public class CustomTableView : TableView
    {
        public Color SeparatorColor
        {
            get
            {
                return (Color)GetValue(SeparatorColorProperty);
            }
            set
            {
                SetValue(SeparatorColorProperty, value);
            }
        }

        /// <summary>
        /// Until a binding or setter supplies a value, the separator color reads back as light
        /// gray.
        /// </summary>
        public static BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(CustomTableView), Color.LightGray);

        public CustomTableView()
        {
            Intent = TableIntent.Settings;
            BackgroundColor = Color.Transparent;
            RowHeight = 60;
        }
    }
}
