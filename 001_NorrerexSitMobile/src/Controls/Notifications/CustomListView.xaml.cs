/*
 * Shows a collection as rows of one table section: each item of ItemsSource becomes a cell created
 * from CustomItemTemplate, with the item as its binding context. Each time ItemsSource changes,
 * the section is emptied and rebuilt in full. Rows that are RouteCells get ItemClickCommand as
 * their tap command and the item, when it is a NotificationsRoute, as its parameter, and a later
 * change of the command updates the rows already present. CustomItemTemplate has to be set before
 * ItemsSource receives items, because rows are created from it only when the source changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Renderers;

namespace Norrerex.Sit.Mobile.Controls.Notifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomListView : CustomTableView
    {
        #region Bindable Property
        /// <summary>
        /// Template each row is created from; it is read only while ItemsSource is rebuilding, so
        /// changing it later leaves existing rows as they are.
        /// </summary>
        public static readonly BindableProperty CustomItemTemplateProperty =
            BindableProperty.Create(
                "CustomItemTemplate",
                typeof(DataTemplate),
                typeof(CustomListView),
                null,
                BindingMode.TwoWay);

        /// <summary>
        /// The default list is created once, in the static initialiser, and is shared by every
        /// instance that has no source of its own. Assigning the same collection again raises no
        /// change, so items added to an already bound collection appear only after a different
        /// collection is assigned.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                "ItemsSource",
                typeof(ICollection),
                typeof(CustomListView),
                new List<object>(),
                BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    ItemsChanged(bindable, (ICollection)oldValue, (ICollection)newValue);
                });
        public static readonly BindableProperty ItemClickCommandProperty =
            BindableProperty.Create(
                "ItemClickCommand",
                typeof(ICommand),
                typeof(CustomListView),
                null,
                BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // Updates the cells already in the section; rows built later take the
                    // command in ItemsChanged.
                    var listView = (CustomListView)bindable;
                    // The cast expects every row in the section to be a RouteCell, as built from
                    // the template.
                    foreach (var item in listView.MainSection)
                    {
                        var routeCell = (RouteCell)item;
                        routeCell.TappedCommand = listView.ItemClickCommand;
                        routeCell.TappedCommandParameter =
                            item.BindingContext as NotificationsRoute;
                    }
                });

        public DataTemplate CustomItemTemplate
        {
            get => (DataTemplate) GetValue(CustomItemTemplateProperty);
            set => SetValue(CustomItemTemplateProperty, value);
        }

        public ICollection ItemsSource
        {
            get => (ICollection) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public ICommand ItemClickCommand
        {
            get => (ICommand)GetValue(ItemClickCommandProperty);
            set => SetValue(ItemClickCommandProperty, value);
        }
        private static void ItemsChanged(
            BindableObject bindable,
            ICollection oldValue,
            ICollection newValue)
        {
            var tableView = (CustomListView) bindable;
            // The rows of the previous source go; a null source leaves the section empty.
            tableView.MainSection.Clear();
            if (tableView.ItemsSource == null) return;

            var sections = new List<Cell>();
            // Reads the property instead of newValue; they match here because the callback runs
            // after the new value is stored.
            foreach (var newItem in tableView.ItemsSource)
            {
                var cell = tableView.CustomItemTemplate.CreateContent() as ViewCell;
                cell.BindingContext = newItem;
                // New rows take the command already bound, as the command's own change gives it
                // to the rows already there.
                if (cell is RouteCell routeCell)
                {
                    routeCell.TappedCommand = tableView.ItemClickCommand;
                    // An item that is not a NotificationsRoute gives a null parameter.
                    routeCell.TappedCommandParameter = newItem as NotificationsRoute;
                }

                sections.Add(cell);
            }

            // Rows are added together once all are built, in source order; a source of three items
            // leaves exactly three cells.
            tableView.MainSection.Add(sections);
        }
       
        #endregion
        public CustomListView()
        {
            InitializeComponent();

        }
    }
}
