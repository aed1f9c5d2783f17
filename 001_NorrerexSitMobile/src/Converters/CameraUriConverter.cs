using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Norrerex.Sit.Mobile.Controls.Video;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Converters
{
    /// <summary>
    /// Turns a camera address string into a video source for binding.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CameraUriConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result = null;

            // A null, blank or whitespace value, or one that is not an absolute URI, gives null so
            // no video source is bound.
            if (!string.IsNullOrWhiteSpace(value?.ToString()))
            {
                result = Uri.TryCreate(value.ToString(), UriKind.Absolute, out Uri uri) ? VideoSource.FromUri(value.ToString()) : null;
            }

            return result;
        }

        /// <summary>
        /// Expects a UriVideoSource; any other type throws InvalidCastException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((UriVideoSource)value).Uri;
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
