using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Flyout
{

    public partial class Flyout : Shell
    {

        /// <summary>
        /// Return a data template for header
        /// </summary>
        /// <returns></returns>
        public Grid DataTemplateHeader()
        {
            // The "FontAwesomeSolid" key must exist in the application resources, or the indexer
            // throws.
            var iconLabel = new Label()
            {
                FontFamily = (string)(OnPlatform<string>)App.Current.Resources["FontAwesomeSolid"],
                FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Medium"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            // The path resolves against the label's inherited BindingContext: the row's item.
            iconLabel.SetBinding(Label.TextProperty, "FlyoutIcon");
            Grid.SetColumn(iconLabel, 0);

            var titleLabel = new Label()
            {
                FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Default"),
                FontAttributes = (FontAttributes)new FontAttributesConverter().ConvertFromInvariantString("Bold"),
                VerticalOptions = LayoutOptions.Center
            };
            var titleTranslation = new Mobile.Resources.TranslateExtension() { Text = "ContactUsTitle" };
            // The binding comes from the extension's typed IMarkupExtension<BindingBase> interface
            // so it can go straight to SetBinding, and no service provider is passed.
            titleLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)titleTranslation).ProvideValue(null));
            Grid.SetColumn(titleLabel, 1);

            // The text is a glyph code point, so it shows only with the FontAwesomeSolid font.
            var arrowLabel = new Label()
            {
                Text = "\uf35d",
                FontFamily = (string)(OnPlatform<string>)App.Current.Resources["FontAwesomeSolid"],
                FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("Medium"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 5, 0)
            };
            Grid.SetColumn(arrowLabel, 2);

            return new Grid()
            {
                HeightRequest = 50,
                ColumnDefinitions = {
                        new ColumnDefinition() {
                            // The two outer columns are fixed at 35 each, so the title's "*"
                            // column takes all remaining width.
                            Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("35")
                        },
                        new ColumnDefinition()
                        {
                            Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("*")
                        },
                        new ColumnDefinition()
                        {
                            Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("35")
                        }
                },
                Children = {
                            iconLabel,
                            titleLabel,
                            arrowLabel
                          }
            };
        }
    }

}
