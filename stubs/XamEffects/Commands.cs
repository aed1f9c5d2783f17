// Stand-in for the XamEffects package (not served by NuGet here): the attached Tap and
// TapParameter properties. Setting Tap on a View adds a TapGestureRecognizer that runs the command
// with TapParameter when the view is tapped.
using System.Windows.Input;
using Xamarin.Forms;

namespace XamEffects
{
    public static class Commands
    {
        public static readonly BindableProperty TapProperty =
            BindableProperty.CreateAttached("Tap", typeof(ICommand), typeof(Commands), null, propertyChanged: OnTapChanged);

        public static readonly BindableProperty TapParameterProperty =
            BindableProperty.CreateAttached("TapParameter", typeof(object), typeof(Commands), null, propertyChanged: OnTapParameterChanged);

        // The recognizer this class added to a view, so that it is added once and kept up to date.
        private static readonly BindableProperty TapRecognizerProperty =
            BindableProperty.CreateAttached("TapRecognizer", typeof(TapGestureRecognizer), typeof(Commands), null);

        public static ICommand GetTap(BindableObject view) => (ICommand)view.GetValue(TapProperty);

        public static void SetTap(BindableObject view, ICommand value) => view.SetValue(TapProperty, value);

        public static object GetTapParameter(BindableObject view) => view.GetValue(TapParameterProperty);

        public static void SetTapParameter(BindableObject view, object value) => view.SetValue(TapParameterProperty, value);

        private static void OnTapChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is View view))
            {
                return;
            }

            var recognizer = (TapGestureRecognizer)view.GetValue(TapRecognizerProperty);
            if (recognizer == null)
            {
                recognizer = new TapGestureRecognizer { CommandParameter = GetTapParameter(view) };
                view.SetValue(TapRecognizerProperty, recognizer);
                view.GestureRecognizers.Add(recognizer);
            }

            recognizer.Command = (ICommand)newValue;
        }

        private static void OnTapParameterChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable.GetValue(TapRecognizerProperty) is TapGestureRecognizer recognizer)
            {
                recognizer.CommandParameter = newValue;
            }
        }
    }
}
