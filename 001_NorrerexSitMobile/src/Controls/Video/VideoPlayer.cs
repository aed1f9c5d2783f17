/*
 * Video view whose address can be given as a plain string: setting MutableSource builds a fresh
 * UriVideoSource and stores it in Source. Source can also be set directly, or from a XAML string
 * through VideoSourceConverter.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Controls.Video
{
    [ExcludeFromCodeCoverage]
    public class VideoPlayer :  View
    {
        public static readonly BindableProperty MutableSourceProperty = BindableProperty.Create("MutableSource", typeof(string), typeof(VideoPlayer), default(string), propertyChanged: MutableSourceChanged);
        
        /// <summary>
        /// Runs each time MutableSource changes; a null string yields a source whose Uri is null
        /// rather than empty.
        /// </summary>
        static void MutableSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var video = (VideoPlayer)bindable;
            video.Source = new UriVideoSource() { Uri = video.MutableSource };
        }

        public string MutableSource
        {
            get
            {
                return (string)GetValue(MutableSourceProperty);
            }
            set
            {
                SetValue(MutableSourceProperty, value);
            }
        }

        public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source", typeof(VideoSource), typeof(VideoPlayer), default(VideoSource));

        /// <summary>
        /// Strings in XAML go through VideoSourceConverter, which gives null for blank or relative
        /// addresses.
        /// </summary>
        [TypeConverter(typeof(VideoSourceConverter))]
        public UriVideoSource Source
        {
            get
            {
                return (UriVideoSource)GetValue(SourceProperty);
            }
            set
            {
                SetValue(SourceProperty, value);
            }
        }
    }


}
