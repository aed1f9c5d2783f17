/*
 * Web view client for ExtendedWebView. It adds the control's styling to the HTML source and grows
 * the Forms element to the rendered page height. It also takes over every link tap: it raises
 * Navigating on the element, then opens PDFs in a viewer app and all other URLs through the system
 * launcher.
 */
using Android.Content;
using Android.Webkit;
using Norrerex.Sit.Mobile.Renderers;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Droid.Renderer
{
    public class ExtendedWebViewClient : WebViewClient
    {
        private readonly ExtendedWebView _control;

        public ExtendedWebViewClient(ExtendedWebView control)
        {
            _control = control;

            // The element's Source must be an HtmlWebViewSource; its Style text is prepended to
            // the HTML, and the source is reassigned so that the styled markup is what loads.
            var htmlWebViewSource = _control.Source as HtmlWebViewSource;
            htmlWebViewSource.Html = _control.Style + htmlWebViewSource.Html;

            _control.Source = htmlWebViewSource;

            // Starting size, kept until OnPageFinished measures the content.
            _control.WidthRequest = 1000;
            _control.HeightRequest = 100;
        }

        public override async void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            await AdjustHeight(view);
            base.OnPageFinished(view, url);
        }

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
        {
            SendNavigating(url);

            if (IsPdfLink(url))
                OpenPdfInReader(view, url);
            else
                Launcher.OpenAsync(url);

            // Returning true stops the WebView from loading the URL itself.
            return true;
        }

        private async Task AdjustHeight(Android.Webkit.WebView view)
        {
            await Task.Delay(100);
            _control.HeightRequest = view.ContentHeight;
        }

        private bool IsPdfLink(string url)
        {
            // Case-insensitive substring test anywhere in the URL, so ".../doc.PDF?x=1" counts as
            // a PDF.
            return url.ToLower().Contains(".pdf");
        }

        private void OpenPdfInReader(Android.Webkit.WebView view, string url)
        {
            try
            {
                var pdfIntent = new Intent(Intent.ActionView);
                pdfIntent.SetDataAndType(Android.Net.Uri.Parse(url), "application/pdf");
                view.Context.StartActivity(pdfIntent);
            }
            catch (ActivityNotFoundException)
            {
                // No app handles application/pdf, so the URL goes to the launcher instead; any
                // other failure is ignored.
                Launcher.OpenAsync(url);
            }
            catch
            {
                // ignored
            }
        }

        private void SendNavigating(string url)
        {
            var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
            _control.SendNavigating(args);
        }
    }
}
