/*
 * Lets a video source be written as a string: the converter turns an absolute address into a
 * UriVideoSource and anything else into null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Controls.Video
{
    [ExcludeFromCodeCoverage]
    [TypeConverter(typeof(VideoSourceConverter))]
    public abstract class VideoSource : Element
    {
        public static VideoSource FromUri(string uri) => new UriVideoSource { Uri = uri };
    }

    [ExcludeFromCodeCoverage]
    public class VideoSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            VideoSource source = null;
            if (!string.IsNullOrWhiteSpace(value))
                source = Uri.TryCreate(value, UriKind.Absolute, out var _) ? VideoSource.FromUri(value) : null;

            return source;
        }
    }
}
