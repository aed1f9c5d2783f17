// Stand-in for the XamEffects package (not served by NuGet here): a content view with rounded
// corners (the corners are only kept; there is nothing to draw).
using Xamarin.Forms;

namespace XamEffects
{
    public class BorderView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(BorderView), 0.0);

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
