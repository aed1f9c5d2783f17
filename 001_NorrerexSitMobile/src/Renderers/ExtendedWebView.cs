/*
 * A web view that builds a CSS style block once, when it is constructed. The block gives HTML body
 * text the app's primary text color, a sans-serif 14px font and the page background color.
 */
using Norrerex.Sit.Mobile.Configs;
using System.Linq;
using Xamarin.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Norrerex.Sit.Mobile.Renderers
{
    [ExcludeFromCodeCoverage]
    public class ExtendedWebView : WebView
    {
        public string Style { get; }

        public ExtendedWebView()
        {
            string backgorundColor = GetHexColor(Constantes.PageBackgroundColor);
            string primaryTextColor = GetHexColor(Constantes.PrimaryTextColor);

            Style = $"<style> body {{" +
                    $"color: {primaryTextColor}; " +
                    "font-family: \"Helvetica Neue\", Helvetica, Arial, sans-serif;" +
                    $"font-size: 14px; background-color: {backgorundColor}}} </style>";
        }

        private string GetHexColor(string key)
        {
            // Only the first merged dictionary is searched. A missing key or a value that is not a
            // Color throws here.
            var color = (Color)Application.Current.Resources.MergedDictionaries.FirstOrDefault()[key];
            // Channels are doubles from 0 to 1. Scaling by 255 and truncating gives a byte, so 0.5
            // becomes 127 and prints as 7F. Alpha is dropped.
            int r = (int)(color.R * 255);
            int g = (int)(color.G * 255);
            int b = (int)(color.B * 255);

            return string.Format("#{0:X2}{1:X2}{2:X2}", r, g, b);
        }
    }
}
