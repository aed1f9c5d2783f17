/*
 * Renders ExtendedWebView with multiple windows disabled. It installs ExtendedWebViewClient and a
 * transparent background only when an ExtendedWebView is first attached with no previous element,
 * so a later element change keeps the first client.
 */
using Android.Content;
using Android.Webkit;
using Norrerex.Sit.Mobile.Renderers;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Droid.Renderer
{
    public class ExtendedWebViewRenderer : WebViewRenderer
    {
        public ExtendedWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            Control.Settings.SetSupportMultipleWindows(false);

            if (e.NewElement is ExtendedWebView wv && e.OldElement == null)
            {
                Control.SetWebViewClient(new ExtendedWebViewClient(wv));
                Control.SetBackgroundColor(Android.Graphics.Color.Transparent);
            }
        }
    }
}
