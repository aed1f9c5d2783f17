using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.Flyout;
using Norrerex.Sit.Mobile.Resources;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    public partial class Flyout : Shell
    {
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

        private void SetTranslation(BindableObject target, BindableProperty property, string key, INameScope nameScope)
        {
            var serviceProvider = new XamlServiceProvider();
            var valueTarget = new SimpleValueTargetProvider(new object[] { target, this }, property, nameScope);
            serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
            serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
            BindingBase binding = ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(serviceProvider);
            target.SetBinding(property, binding);
        }
    }
}
