/*
 * Maps a double to 0 when it is positive and to 1 otherwise: 0.4 gives 0, while 0 or -2 give 1.
 * ConvertBack applies the same rule, and both return boxed ints rather than doubles.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Converters
{
    [ExcludeFromCodeCoverage]
    public class NegateDoubleConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (double)value > 0 ? 0 : 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (double)value > 0 ? 0 : 1;
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
