/*
 * Shows an accordion of regions whose open content is hosted either inside the tapped item or in a
 * side panel, depending on orientation. ToggleRegion caches each item's first child StackLayout
 * and binding context by item Id, detaches it, and re-hosts it in LandscapeContent when landscape
 * or back inside the item when portrait. OnSizeAllocated reacts to real size changes by re-reading
 * orientation, resizing the region list and replaying the open item; with no open item a
 * select-region placeholder fills the side panel. The view model comes from the container and is
 * saved whenever the page disappears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Controls.Accordion;
using Norrerex.Sit.Mobile.ViewModels.Notifications;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Notifications
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegionsRoutes : ContentPage
    {
        private double _width;
        private double _height;
        /// <summary>
        /// Starts as a new item so IsOpen can be read before any region is tapped.
        /// </summary>
        private AccordionItemView _currentItem = new AccordionItemView();
        private Tuple<StackLayout, object> _currentContent;
        /// <summary>
        /// Keyed by accordion item Id; the content must be captured on the first toggle because
        /// every toggle clears the item's children.
        /// </summary>
        private Dictionary<Guid, Tuple<StackLayout, object>> _contents = new Dictionary<Guid, Tuple<StackLayout, object>>();
        private double _contentHeight;
        private Element _baseParent;
        /// <summary>
        /// Used for the region list in landscape, while _fullScreenBounds is used in portrait.
        /// </summary>
        private Rectangle _regionLayoutBounds = new Rectangle(0, 1, .375, 1);
        private Rectangle _fullScreenBounds = new Rectangle(1, 1, 1, 1);
        private Rectangle _routesLayoutBounds = new Rectangle(1, 1, .625, 1);
        private bool _isLandscape;

        public RegionsRoutes()
        {
            InitializeComponent();
            BindingContext = Container.Resolve<RegionsRoutesViewModel>();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Repeated calls with an unchanged size return early, so cached content is not
            // detached and re-hosted needlessly.
            if (_width.Equals(width) && _height.Equals(height))
                return;

            _width = width;
            _height = height;

            // A view can have only one parent, so the cached content is detached before it is
            // placed again.
            if (_currentContent != null) 
                _currentContent.Item1.Parent = null;

            LandscapeRoutes.IsVisible = _isLandscape = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape;
            AbsoluteLayout.SetLayoutBounds(RegionsLayout, _isLandscape ? _regionLayoutBounds : _fullScreenBounds);

            // An open item is triggered again so its content moves to the host that fits the new
            // orientation.
            if (_currentItem.IsOpen)
            {
                _currentItem.ForceTrigger();
                _currentContent.Item1.ForceLayout();
            }
            else
            {
                LandscapeContent.Content = new ContentView
                {
                    Content = new Label
                    {
                        Text = Assets.AppResources.SelectRegion,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand
                    }
                };
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            // Saves the view model each time the page leaves the screen.
            await (BindingContext as RegionsRoutesViewModel).Save();
        }

        private async void ToggleRegion(object sender, AccordionItemClickEventArgs accordionItemClickEventArgs)
        {
            var itemContent = accordionItemClickEventArgs.Item.ItemContent as Layout<View>;
            if (_currentItem != accordionItemClickEventArgs.Item)
            {
                _currentItem = accordionItemClickEventArgs.Item;
            }

            // On a miss TryGetValue sets _currentContent to null, which selects the first-toggle
            // capture below.
            _contents.TryGetValue(accordionItemClickEventArgs.Item.Id, out _currentContent);

            if (_currentContent == null)
            {
                // Captures the item's first child as the content and the item layout's binding
                // context.
                _currentContent = new Tuple<StackLayout, object>(itemContent.Children[0] as StackLayout, itemContent.BindingContext);
                _contents.Add(accordionItemClickEventArgs.Item.Id, _currentContent);

            }
            else 
                _currentContent.Item1.Parent = null;

            var content = _currentItem.ItemContent as Layout<View>;
            // Empties the item so the content can live in the side panel or be added back below.
            content.Children.Clear();

            LandscapeContent.Content = null;

            if (_isLandscape)
            {
                if (_currentItem.IsOpen)
                {
                    LandscapeContent.Content = _currentContent.Item1;
                    _currentContent.Item1.Parent = LandscapeContent;
                }
                else
                {
                    LandscapeContent.Content = new ContentView
                    {
                        Content = new Label
                        {
                            Text = Assets.AppResources.SelectRegion,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand
                        }
                    };
                }
            }
            else
            {
                content.Children.Add(_currentContent.Item1);
            }

            // In landscape the item body is hidden because the content is shown in
            // LandscapeContent.
            _currentItem.ItemContent.IsVisible = !_isLandscape;
            LandscapeRoutes.IsVisible = LandscapeRoutes.Content.IsVisible = _isLandscape;
            // A closed item hides its content in either host.
            _currentContent.Item1.IsVisible = _currentItem.IsOpen;
            // The binding context captured on the first toggle is set again after each move.
            _currentContent.Item1.BindingContext = _currentContent.Item2;

        }
    }
}
