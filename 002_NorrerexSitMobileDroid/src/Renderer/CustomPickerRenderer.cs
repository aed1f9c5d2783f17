/*
 * Removes the native picker's background drawable and padding once the native control exists, so
 * only the picker's text is drawn; when Control is null nothing changes.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using PickerRenderer = Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer;

namespace Norrerex.Sit.Mobile.Droid.Renderer
{
    public class CustomPickerRenderer : PickerRenderer
    {
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control is null)
                return;

            Control.Background = null;
            Control.SetPadding(0, 0, 0, 0);
        }
    }
}
