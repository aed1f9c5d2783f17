/*
 * Inverts a bool binding in both directions, so ConvertBack undoes Convert. ProvideValue returns
 * the instance itself, which lets XAML use the converter as a markup extension. A null or non-bool
 * value throws on the cast.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Converters
{
    [ExcludeFromCodeCoverage]
    public class NegateBoolConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
