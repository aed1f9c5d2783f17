using Norrerex.Sit.Mobile.Resources;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    public partial class Flyout : Shell
    {
        #region Constructor

        /// <summary>
        /// Menu content loads each time a FlyoutViewModel becomes the binding context, so
        /// reassigning the same or a new model runs the load again. A context of any other type, or
        /// null, loads nothing.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is FlyoutViewModel model)
                model.FlyoutLoadedCommand.Execute(null);
        }

        #endregion Constructor

        #region Templates

        private DataTemplate CreateWebsiteItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // Fixed 50-unit rows, with 35-unit icon columns either side and the title filling
                // the rest.
                var grid = new Grid { HeightRequest = 50 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });

                var iconLabel = new Label
                {
                    FontFamily = GetFontAwesomeSolid(),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                iconLabel.SetBinding(Label.TextProperty, "FlyoutIcon");
                Grid.SetColumn(iconLabel, 0);
                grid.Children.Add(iconLabel);

                var titleLabel = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center
                };
                var title = new TranslateExtension { Text = "WebsiteTitle" };
                // The translate extension yields a binding, so the title follows the current
                // language. It is given no service provider, so it must not need one.
                titleLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)title).ProvideValue(null));
                Grid.SetColumn(titleLabel, 1);
                grid.Children.Add(titleLabel);

                // Fixed external-link glyph from the solid icon font. Without that font it shows
                // as an unknown character.
                var linkLabel = new Label
                {
                    Text = "\uF35D",
                    FontFamily = GetFontAwesomeSolid(),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 5, 0)
                };
                Grid.SetColumn(linkLabel, 2);
                grid.Children.Add(linkLabel);

                return grid;
            });
        }

        /// <summary>
        /// Page resources win over application resources. If neither defines the key, or the value
        /// is not a string, this returns null and the label keeps the platform default font.
        /// </summary>
        private string GetFontAwesomeSolid()
        {
            if (Resources != null && Resources.TryGetValue("FontAwesomeSolid", out var font))
                return (OnPlatform<string>)font;

            if (Application.Current != null && Application.Current.Resources.TryGetValue("FontAwesomeSolid", out var appFont))
                return (OnPlatform<string>)appFont;

            return null;
        }

        #endregion Templates
    }
}
