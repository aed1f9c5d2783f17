/*
 * Builds an app Shell whose flyout is assembled entirely in code. It adds a header, the map,
 * notifications, settings and about shell items, plus legend, user guide, contact and website menu
 * items whose commands bind to the view model. The constructor builds the UI first, then resolves
 * FlyoutViewModel as the BindingContext, which makes OnBindingContextChanged run
 * FlyoutLoadedCommand. A handler on DetailPage's static height event records the slide-up panel's
 * previous height, and the back-button override reads it to decide whether to swallow back on the
 * root page. Row views come from small loader classes that build a fresh DataTemplate and its
 * content on each load.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Event;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml.Internals;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.Flyout;
using Norrerex.Sit.Mobile.Resources;
using DeviceInfo = Xamarin.Essentials.DeviceInfo;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Flyout : Shell
    {
        /// <summary>
        /// Raised only when the navigation stack holds exactly one page, before the back press is
        /// resolved. Because it is static, subscribers need no reference to the Shell instance.
        /// </summary>
        public static event EventHandler<BackButtonPressedEventArgs> BackButtonPressedEvent;

        /// <summary>
        /// The height the slide-up panel had before its most recent change, as reported by
        /// DetailPage. It starts at Closed, so back presses on the root page are not swallowed
        /// until a change is reported.
        /// </summary>
        private MenuHeight _beforeHeight;
        
        /// <summary>
        /// Last size handled by OnSizeAllocated. Both start at 0, so the first non-zero allocation
        /// always passes the equality check.
        /// </summary>
        private double _width;
        private double _height;

        public Flyout()
        {
            // Runs before BindingContext is assigned, so string binding paths such as
            // OpenPdfCommand already exist and resolve as soon as the view model arrives.
            InitializeComponent();

            _beforeHeight = MenuHeight.Closed;
            // This assignment triggers OnBindingContextChanged, which executes
            // FlyoutLoadedCommand.
            BindingContext = Container.Resolve<FlyoutViewModel>();

            // DetailPage's static event keeps a reference to this instance through the handler for
            // as long as the subscription lasts.
            Controls.Maps.DetailPage.SlideUpHeightChangedEvent += SlideUpHeightChangedEvent;
        }

        /// <summary>
        /// Returning true marks the press as handled and false lets the platform default run. With
        /// a stack of 2, base pops the page and no event fires. With a stack of 1, the event fires,
        /// then false is returned if the panel was Closed before its last change, otherwise true.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // The event is raised even when the method will go on to return false.
            if (Shell.Current.Navigation.NavigationStack.Count == 1)
            {
                BackButtonPressedEvent?.Invoke(this, new BackButtonPressedEventArgs());
            }

            if (Shell.Current.Navigation.NavigationStack.Count != 1)
            {
                return base.OnBackButtonPressed();
            }

            // This compares the height before the last change, not the panel's current height.
            if (_beforeHeight == MenuHeight.Closed)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Only BeforeHeight is kept; the sender and any other data in the argument are ignored.
        /// </summary>
        private void SlideUpHeightChangedEvent(object sender, SlideUpHeightChangedArg slideUpHeightChangedArg)
        {
            _beforeHeight = slideUpHeightChangedArg.BeforeHeight;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            // Calling base before the early return keeps layout running even when the size is
            // unchanged.
            base.OnSizeAllocated(width, height);

            // Uses an exact double comparison, so repeated allocations of the same size skip the
            // header update.
            if (_width.Equals(width) && _height.Equals(height))
            {
                return;
            }

            _width = width;
            _height = height;

            // Resetting to Default on every new size means rotating back to portrait undoes
            // Scroll. Note that it targets Shell.Current, not necessarily this instance.
            Shell.Current.FlyoutHeaderBehavior = FlyoutHeaderBehavior.Default;

            // Orientation is read from the device rather than the width and height arguments. A
            // landscape tablet keeps Default because both conditions must hold.
            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape &&
                DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                Shell.Current.FlyoutHeaderBehavior = FlyoutHeaderBehavior.Scroll;
            }
        }

        /// <summary>
        /// The order of Items.Add calls is the flyout's order. An existing name scope is reused,
        /// and every loader receives this as root. The map route appears twice: first as a
        /// FlyoutItem that holds the Map page and whose row template is an empty Grid, then as a
        /// CustomShellItem with the same route and ".." content.
        /// </summary>
        private void InitializeComponent()
        {
            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            SetValue(FlyoutHeaderProperty, new Controls.Flyout.FlyoutHeader());

            var shellItemTemplate = new DataTemplate();
            ((IDataTemplate)shellItemTemplate).LoadTemplate = new ShellItemTemplate { parentValues = new object[] { shellItemTemplate, this }, root = this }.LoadDataTemplate;
            SetValue(ItemTemplateProperty, shellItemTemplate);

            // Map entry
            var mapFlyoutItem = new FlyoutItem();
            var flyoutItemTemplate = new DataTemplate();
            ((IDataTemplate)flyoutItemTemplate).LoadTemplate = new FlyoutItemTemplate { parentValues = new object[] { flyoutItemTemplate, mapFlyoutItem, this }, root = this }.LoadDataTemplate;
            mapFlyoutItem.SetValue(ItemTemplateProperty, flyoutItemTemplate);
            var mapContent = new ShellContent
            {
                Route = Constantes.MapRoute,
                ContentTemplate = new DataTemplate(typeof(Views.Map.Map))
            };
            mapFlyoutItem.Items.Add(mapContent);
            Items.Add(mapFlyoutItem);

            var mapItem = new CustomShellItem();
            SetTranslation(mapItem, BaseShellItem.TitleProperty, "MapTitle", nameScope);
            mapItem.Route = Constantes.MapRoute;
            mapItem.ClassId = "Map";
            mapItem.FlyoutIcon = "\uf5a0";
            mapItem.Items.Add(new ShellContent { Route = ".." });
            Items.Add(mapItem);

            // Notifications
            var notificationsItem = new CustomShellItem();
            SetTranslation(notificationsItem, BaseShellItem.TitleProperty, "NotificationsTitle", nameScope);
            notificationsItem.Route = Constantes.NotifRoute;
            notificationsItem.FlyoutIcon = "\uf0f3";
            notificationsItem.ClassId = "Notifications";
            notificationsItem.SetValue(CustomShellItem.RightIconProperty, "\uf054");
            notificationsItem.Items.Add(new ShellContent { Route = ".." });
            Items.Add(notificationsItem);

            // Legend
            var legendItem = new MenuItem();
            SetTranslation(legendItem, MenuItem.TextProperty, "LegendTitle", nameScope);
            legendItem.SetBinding(MenuItem.CommandProperty, new Binding("OpenPdfCommand"));
            legendItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("LegendUrl"));
            legendItem.IconImageSource = "\uf279";
            legendItem.ClassId = "Legend";
            var legendTemplate = new DataTemplate();
            ((IDataTemplate)legendTemplate).LoadTemplate = new LegendMenuItemTemplate { parentValues = new object[] { legendTemplate, legendItem, this }, root = this }.LoadDataTemplate;
            legendItem.SetValue(MenuItemTemplateProperty, legendTemplate);
            Items.Add(legendItem);

            // User guide
            var userGuideItem = new MenuItem();
            SetTranslation(userGuideItem, MenuItem.TextProperty, "UserGuideTitle", nameScope);
            userGuideItem.SetBinding(MenuItem.CommandProperty, new Binding("OpenPdfCommand"));
            userGuideItem.SetBinding(MenuItem.CommandParameterProperty, new Binding("UserGuideUrl"));
            userGuideItem.IconImageSource = "\uf518";
            userGuideItem.ClassId = "UserGuide";
            var userGuideTemplate = new DataTemplate();
            ((IDataTemplate)userGuideTemplate).LoadTemplate = new UserGuideMenuItemTemplate { parentValues = new object[] { userGuideTemplate, userGuideItem, this }, root = this }.LoadDataTemplate;
            userGuideItem.SetValue(MenuItemTemplateProperty, userGuideTemplate);
            Items.Add(userGuideItem);

            // Contact us
            var contactUsItem = new MenuItem();
            SetTranslation(contactUsItem, MenuItem.TextProperty, "ContactUsTitle", nameScope);
            contactUsItem.SetBinding(MenuItem.CommandProperty, new Binding("OpenMailCommand"));
            contactUsItem.IconImageSource = "\uf674";
            contactUsItem.ClassId = "ContactUs";
            var contactUsTemplate = new DataTemplate();
            ((IDataTemplate)contactUsTemplate).LoadTemplate = new ContactUsMenuItemTemplate { parentValues = new object[] { contactUsTemplate, contactUsItem, this }, root = this }.LoadDataTemplate;
            contactUsItem.SetValue(MenuItemTemplateProperty, contactUsTemplate);
            Items.Add(contactUsItem);

            // Website
            var websiteItem = new MenuItem();
            SetTranslation(websiteItem, MenuItem.TextProperty, "WebsiteTitle", nameScope);
            websiteItem.SetBinding(MenuItem.CommandProperty, new Binding("OpenWebSiteCommand"));
            websiteItem.IconImageSource = "\uf0ac";
            websiteItem.ClassId = "Website";
            var websiteTemplate = new DataTemplate();
            ((IDataTemplate)websiteTemplate).LoadTemplate = new WebsiteMenuItemTemplate { parentValues = new object[] { websiteTemplate, websiteItem, this }, root = this }.LoadDataTemplate;
            websiteItem.SetValue(MenuItemTemplateProperty, websiteTemplate);
            Items.Add(websiteItem);

            // Settings
            var settingsItem = new CustomShellItem();
            SetTranslation(settingsItem, BaseShellItem.TitleProperty, "SettingsTitle", nameScope);
            settingsItem.Route = Constantes.SettingsRoute;
            settingsItem.FlyoutIcon = "\uf013";
            settingsItem.ClassId = "Settings";
            settingsItem.SetValue(CustomShellItem.RightIconProperty, "\uf054");
            settingsItem.Items.Add(new ShellContent { Route = ".." });
            Items.Add(settingsItem);

            // About
            var aboutItem = new CustomShellItem();
            SetTranslation(aboutItem, BaseShellItem.TitleProperty, "AboutTitle", nameScope);
            aboutItem.Route = Constantes.AboutRoute;
            aboutItem.FlyoutIcon = "\uf129";
            aboutItem.ClassId = "About";
            aboutItem.SetValue(CustomShellItem.RightIconProperty, "\uf054");
            aboutItem.Items.Add(new ShellContent { Route = ".." });
            Items.Add(aboutItem);
        }

        /// <summary>
        /// Builds a minimal XAML service provider so TranslateExtension can see its target object,
        /// property and name scope. It then applies the binding the extension returns, keyed by the
        /// given translation key, to that property on the target.
        /// </summary>
        private void SetTranslation(BindableObject target, BindableProperty property, string key, INameScope nameScope)
        {
            var serviceProvider = new XamlServiceProvider();
            var valueTarget = new SimpleValueTargetProvider(new object[] { target, this }, property, nameScope);
            serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
            serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
            BindingBase binding = ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(serviceProvider);
            target.SetBinding(property, binding);
        }

        /// <summary>
        /// Each time the template is realised, the factory creates a new CustomItemTemplate with
        /// its own name scope. Its properties are bound by path to the shell item used as the row's
        /// context.
        /// </summary>
        private static DataTemplate CreateCustomItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemTemplate = new CustomItemTemplate();
                NameScope.SetNameScope(itemTemplate, new NameScope());
                itemTemplate.SetBinding(CustomItemTemplate.FlyoutIconProperty, "FlyoutIcon");
                // Title one-way: written back two-way, it would drop the item's Translate binding.
                itemTemplate.SetBinding(CustomItemTemplate.TitleProperty, "Title", BindingMode.OneWay);
                itemTemplate.SetBinding(CustomItemTemplate.RightIconProperty, "RightIcon");
                itemTemplate.SetBinding(CustomItemTemplate.CommandProperty, "Command");
                itemTemplate.SetBinding(CustomItemTemplate.CommandParameterProperty, "CommandParameter");
                return itemTemplate;
            });
        }

        /// <summary>
        /// Yields a blank Grid with its own name scope, so rows using this template show nothing.
        /// </summary>
        private static DataTemplate CreateEmptyItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                NameScope.SetNameScope(grid, new NameScope());
                return grid;
            });
        }

        /// <summary>
        /// Uses nameof for the binding paths, so renaming a FlyoutViewModel member updates them.
        /// These are the same bindings InitializeComponent sets with string literals.
        /// </summary>
        private static void BindMenuItems(MenuItem legendItem, MenuItem userGuideItem, MenuItem mailItem, MenuItem webSiteItem)
        {
            legendItem.SetBinding(MenuItem.CommandProperty, nameof(FlyoutViewModel.OpenPdfCommand));
            legendItem.SetBinding(MenuItem.CommandParameterProperty, nameof(FlyoutViewModel.LegendUrl));
            userGuideItem.SetBinding(MenuItem.CommandProperty, nameof(FlyoutViewModel.OpenPdfCommand));
            userGuideItem.SetBinding(MenuItem.CommandParameterProperty, nameof(FlyoutViewModel.UserGuideUrl));
            mailItem.SetBinding(MenuItem.CommandProperty, nameof(FlyoutViewModel.OpenMailCommand));
            webSiteItem.SetBinding(MenuItem.CommandProperty, nameof(FlyoutViewModel.OpenWebSiteCommand));
        }

        /// <summary>
        /// The template loaders that InitializeComponent hands to each DataTemplate: each builds
        /// its row from one of the templates above.
        /// </summary>
        private abstract class TemplateLoader
        {
            public object[] parentValues;
            /// <summary>
            /// The Flyout whose instance template builders the Legend, UserGuide, ContactUs and
            /// Website loaders call.
            /// </summary>
            public Flyout root;

            protected abstract DataTemplate Create();

            /// <summary>
            /// No template is cached: each load builds a new DataTemplate and then its content, so
            /// every row gets its own view tree.
            /// </summary>
            public object LoadDataTemplate() => Create().CreateContent();
        }

        private class ShellItemTemplate : TemplateLoader { protected override DataTemplate Create() => CreateCustomItemTemplate(); }
        private class FlyoutItemTemplate : TemplateLoader { protected override DataTemplate Create() => CreateEmptyItemTemplate(); }
        /// <summary>
        /// Legend and UserGuide share one layout and differ only in the translation key passed for
        /// the title.
        /// </summary>
        private class LegendMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => root.CreateLegendItemTemplate("LegendTitle"); }
        private class UserGuideMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => root.CreateLegendItemTemplate("UserGuideTitle"); }
        /// <summary>
        /// Uses DataTemplateHeader as the factory, so the ContactUs row's view is built by that
        /// public method.
        /// </summary>
        private class ContactUsMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => new DataTemplate(root.DataTemplateHeader); }
        private class WebsiteMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => root.CreateWebsiteItemTemplate(); }

        /// <summary>
        /// Each row is 50 high with columns of 35, star and 35. Column 0 holds the icon bound to
        /// the row item's FlyoutIcon, column 1 the title translated from the given key, and column
        /// 2 a fixed glyph.
        /// </summary>
        private DataTemplate CreateLegendItemTemplate(string title)
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid { HeightRequest = 50d };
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
                // ProvideValue is called with null here, unlike SetTranslation, so the extension
                // gets no target information.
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

        /// <summary>
        /// Looks in the page's resources first, then in the application's. The application lookup
        /// uses the indexer with no check, so a key missing from both dictionaries fails there.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Return a data template for header
        /// </summary>
        /// <returns></returns>
        public Grid DataTemplateHeader()
        {
            // Same 50-high 35/star/35 layout as CreateLegendItemTemplate, but built from strings
            // through type converters. The font is read only from App.Current.Resources, and the
            // title is fixed to ContactUsTitle.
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
            titleLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)titleTranslation).ProvideValue(null));
            Grid.SetColumn(titleLabel, 1);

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

            // Column placement comes from the Grid.SetColumn attached values set earlier; the
            // children initializer only adds the labels.
            return new Grid()
            {
                HeightRequest = 50,
                ColumnDefinitions = {
                        new ColumnDefinition() {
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

        #region Constructor

        /// <summary>
        /// Runs on every BindingContext change, including the constructor's assignment. Each
        /// FlyoutViewModel assigned executes FlyoutLoadedCommand again with a null parameter, and
        /// any other context type is ignored.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is FlyoutViewModel model)
                model.FlyoutLoadedCommand.Execute(null);
        }

        #endregion Constructor

        #region Templates

        /// <summary>
        /// Same layout as the legend rows with a fixed WebsiteTitle key. The font comes from
        /// GetFontAwesomeSolid, which returns null instead of failing when the resource is absent.
        /// </summary>
        private DataTemplate CreateWebsiteItemTemplate()
        {
            return new DataTemplate(() =>
            {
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
                titleLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)title).ProvideValue(null));
                Grid.SetColumn(titleLabel, 1);
                grid.Children.Add(titleLabel);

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
        /// Checks the page's resources, then the application's, guarding against a null
        /// Application.Current. It returns null when neither dictionary has the key; a value that
        /// is not an OnPlatform&lt;string&gt; makes the cast throw.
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
