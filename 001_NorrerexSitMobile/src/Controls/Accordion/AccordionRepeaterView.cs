using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Controls.Accordion
{
    /// <summary>
    /// Vertical stack with one view per element of ItemsSource, built from AccordionItemTemplate
    /// with the element as its binding context. Views are kept while their element stays in the
    /// source, so an item keeps its open state and content when the collection changes.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AccordionRepeaterView : StackLayout
    {
        public static readonly BindableProperty AccordionItemTemplateProperty =
            BindableProperty.Create(nameof(AccordionItemTemplate), typeof(DataTemplate), typeof(AccordionRepeaterView), null,
                BindingMode.OneWay, propertyChanged: AccordionItemTemplatePropertyChanged);

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(AccordionRepeaterView), null,
                BindingMode.OneWay, propertyChanged: ItemsSourcePropertyChanged);

        /// <summary>
        /// When true, opening an item closes every other item of this view.
        /// </summary>
        public static readonly BindableProperty KeepOnlyOneItemOpenProperty =
            BindableProperty.Create(nameof(KeepOnlyOneItemOpen), typeof(bool), typeof(AccordionRepeaterView), false,
                BindingMode.OneWay);

        public DataTemplate AccordionItemTemplate
        {
            get => (DataTemplate)GetValue(AccordionItemTemplateProperty);
            set => SetValue(AccordionItemTemplateProperty, value);
        }

        /// <summary>
        /// An INotifyCollectionChanged source (such as an ObservableCollection) is followed after
        /// it is set, even when it is changed from another thread.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool KeepOnlyOneItemOpen
        {
            get => (bool)GetValue(KeepOnlyOneItemOpenProperty);
            set => SetValue(KeepOnlyOneItemOpenProperty, value);
        }

        private static void AccordionItemTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (AccordionRepeaterView)bindable;

            // Views from the previous template are all dropped and built again.
            foreach (var child in control.Children.ToList())
            {
                control.RemoveItemView(child);
            }

            control.SyncItems(control.GetItems());
        }

        private static void ItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (AccordionRepeaterView)bindable;

            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= control.ItemsSourceCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += control.ItemsSourceCollectionChanged;
            }

            control.SyncItems(control.GetItems());
        }

        private View CreateItemView(object item)
        {
            var view = (View)AccordionItemTemplate.CreateContent();
            view.BindingContext = item;

            if (view is AccordionItemView itemView)
            {
                itemView.PropertyChanged += ItemViewPropertyChanged;

                // An item that starts open (its element says so) raises OnClick, so the page
                // fills its content as after a tap.
                if (itemView.IsOpen)
                {
                    itemView.ForceTrigger();
                }
            }

            return view;
        }

        private List<object> GetItems()
        {
            return ItemsSource?.Cast<object>().ToList() ?? new List<object>();
        }

        private void ItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The snapshot is taken on the thread that changed the collection, while it is
            // consistent; the views are then brought in line with it on the main thread.
            var items = GetItems();

            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() => SyncItems(items));
            }
            else
            {
                SyncItems(items);
            }
        }

        private void ItemViewPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var openedItem = (AccordionItemView)sender;

            if (!KeepOnlyOneItemOpen || e.PropertyName != AccordionItemView.IsOpenProperty.PropertyName || !openedItem.IsOpen)
            {
                return;
            }

            foreach (var itemView in Children.OfType<AccordionItemView>().Where(x => x != openedItem))
            {
                itemView.IsOpen = false;
            }
        }

        private void RemoveItemView(View view)
        {
            if (view is AccordionItemView itemView)
            {
                itemView.PropertyChanged -= ItemViewPropertyChanged;
            }

            Children.Remove(view);
        }

        /// <summary>
        /// Makes the children match the items in order: views of removed items are dropped, views
        /// of remaining items are moved into place, and new items get a new view.
        /// </summary>
        private void SyncItems(IList<object> items)
        {
            if (AccordionItemTemplate == null)
            {
                return;
            }

            foreach (var child in Children.ToList().Where(child => !items.Contains(child.BindingContext)))
            {
                RemoveItemView(child);
            }

            for (var i = 0; i < items.Count; i++)
            {
                if (i < Children.Count && Equals(Children[i].BindingContext, items[i]))
                {
                    continue;
                }

                var view = Children.Skip(i).FirstOrDefault(child => Equals(child.BindingContext, items[i]));

                if (view != null)
                {
                    Children.Remove(view);
                }
                else
                {
                    view = CreateItemView(items[i]);
                }

                Children.Insert(i, view);
            }

            while (Children.Count > items.Count)
            {
                RemoveItemView(Children[Children.Count - 1]);
            }
        }
    }
}
