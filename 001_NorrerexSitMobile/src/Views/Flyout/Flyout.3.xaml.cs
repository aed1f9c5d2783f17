using Norrerex.Sit.Mobile.Resources;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    public partial class Flyout : Shell
    {
        private DataTemplate CreateLegendItemTemplate(string title)
        {
            // The factory runs once per row, so each row builds its own grid and labels and
            // repeats the resource lookups.
            return new DataTemplate(() =>
            {
                var grid = new Grid { HeightRequest = 50d };
                // Icon and chevron get fixed 35-unit columns, and the title takes the remaining
                // width.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });

                var iconLabel = new Label
                {
                    FontFamily = (string)(OnPlatform<string>)FindResource("FontAwesomeSolid"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                // The item's FlyoutIcon text shows as a glyph because this label uses the icon
                // font.
                iconLabel.SetBinding(Label.TextProperty, "FlyoutIcon");
                Grid.SetColumn(iconLabel, 0);
                grid.Children.Add(iconLabel);

                var titleLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center
                };
                // The title comes from the given translation key, not from the bound item.
                var translate = new TranslateExtension { Text = title };
                titleLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)translate).ProvideValue(null));
                Grid.SetColumn(titleLabel, 1);
                grid.Children.Add(titleLabel);

                var chevronLabel = new Label
                {
                    Text = "\uF35D",
                    FontFamily = (string)(OnPlatform<string>)FindResource("FontAwesomeSolid"),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0d, 0d, 5d, 0d)
                };
                Grid.SetColumn(chevronLabel, 2);
                grid.Children.Add(chevronLabel);

                return grid;
            });
        }

        private object FindResource(string key)
        {
            // This shell's own resources are checked first, so a key defined here wins over the
            // application-wide one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The ResourceDictionary indexer throws KeyNotFoundException if the application
            // resources lack the key too.
            return Application.Current.Resources[key];
        }
    }
}
