using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Controls.Flyout;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    public partial class Flyout : Shell
    {
        private static DataTemplate CreateCustomItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemTemplate = new CustomItemTemplate();
                // Each item built from this template gets its own name scope, so names inside one
                // item do not clash with those in other items or the shell.
                NameScope.SetNameScope(itemTemplate, new NameScope());
                // These paths resolve against each item's binding context and must match its
                // property names exactly.
                itemTemplate.SetBinding(CustomItemTemplate.FlyoutIconProperty, "FlyoutIcon");
                // Title one-way: written back two-way, it would drop the item's Translate binding.
                itemTemplate.SetBinding(CustomItemTemplate.TitleProperty, "Title", BindingMode.OneWay);
                itemTemplate.SetBinding(CustomItemTemplate.RightIconProperty, "RightIcon");
                itemTemplate.SetBinding(CustomItemTemplate.CommandProperty, "Command");
                itemTemplate.SetBinding(CustomItemTemplate.CommandParameterProperty, "CommandParameter");
                return itemTemplate;
            });
        }

        private static DataTemplate CreateEmptyItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // An empty grid renders nothing visible for items that use this template.
                var grid = new Grid();
                NameScope.SetNameScope(grid, new NameScope());
                return grid;
            });
        }

        private static void BindMenuItems(MenuItem legendItem, MenuItem userGuideItem, MenuItem mailItem, MenuItem webSiteItem)
        {
            // No source is given, so these bind to each item's binding context. Legend and user
            // guide share one command and differ only in parameter.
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
            public Flyout root;

            protected abstract DataTemplate Create();

            public object LoadDataTemplate() => Create().CreateContent();
        }

        private class ShellItemTemplate : TemplateLoader { protected override DataTemplate Create() => CreateCustomItemTemplate(); }
        private class FlyoutItemTemplate : TemplateLoader { protected override DataTemplate Create() => CreateEmptyItemTemplate(); }
        private class LegendMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => root.CreateLegendItemTemplate("LegendTitle"); }
        private class UserGuideMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => root.CreateLegendItemTemplate("UserGuideTitle"); }
        private class ContactUsMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => new DataTemplate(root.DataTemplateHeader); }
        private class WebsiteMenuItemTemplate : TemplateLoader { protected override DataTemplate Create() => root.CreateWebsiteItemTemplate(); }
    }
}
