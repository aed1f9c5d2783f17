/*
 * Holds a video address as a bindable string, so it can be set or bound from XAML; an unset Uri
 * reads as empty.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Controls.Video
{
    [ExcludeFromCodeCoverage]
    public class UriVideoSource : VideoSource
    {
        public static readonly BindableProperty UriProperty = 
            BindableProperty.Create("Uri", typeof(string), typeof(UriVideoSource), string.Empty);

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }
    }
}
