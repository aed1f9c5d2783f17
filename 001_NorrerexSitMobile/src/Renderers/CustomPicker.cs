/*
 * A Picker whose font size starts at the platform's default label size.
 */
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Renderers
{
    public class CustomPicker : Picker
    {
        public CustomPicker()
        {
           FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label));
        }
    }
}
