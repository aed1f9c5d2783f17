/*
 * Code-behind for a page that lists warning regions in an accordion. In portrait, the selected
 * region's warnings appear inside its accordion item. In landscape, they appear in a side panel
 * beside a narrowed list. The constructor resolves the view model from the container and binds it.
 * A size change re-runs the layout for the current orientation, and an item click records the
 * current item, sets the selected region and loads that region's warning views asynchronously.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using FontAwesome;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Controls.Accordion;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Controls.Warnings;
using Norrerex.Sit.Mobile.ViewModels.Warnings;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Warnings
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Warnings
    {
        private double _width;
        private double _height;
        private WarningControl _warningControl;
        private bool _isLandscape;
        /// <summary>
        /// Starts as a placeholder instance, so the IsOpen checks before the first click never see
        /// null.
        /// </summary>
        private AccordionItemView _currentItem = new AccordionItemView();
        /// <summary>
        /// Bounds for ViewLayout in landscape; the next field is used otherwise.
        /// </summary>
        private readonly Rectangle _viewLayoutBounds = new Rectangle(0, 1, 0.375, 1);
        private readonly Rectangle _fullScreenBounds = new Rectangle(1, 1, 1, 1);
        private WarningsViewModel _warningsViewModel;

        public Warnings()
        {
            InitializeComponent();
            _warningsViewModel = Container.Resolve<WarningsViewModel>();
            BindingContext = _warningsViewModel;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Size allocation can repeat with the same size, so unchanged sizes are skipped rather
            // than rebuilding content. The fields start at 0, so the first real size always
            // passes.
            if (_width.Equals(width) && _height.Equals(height))
            {
                return;
            }

            _width = width;
            _height = height;
            if (_warningControl != null)
            {
                // Detaches the existing control so it is free to be given a new parent after the
                // layout changes.
                _warningControl.Parent = null;
            }

            // Orientation comes from the device display, not from comparing width and height; the
            // side panel shows only in landscape.
            LandscapeDetails.IsVisible = _isLandscape = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape;
            AbsoluteLayout.SetLayoutBounds(ViewLayout, _isLandscape ? _viewLayoutBounds : _fullScreenBounds);
            if (!_currentItem.IsOpen)
            {
                LandscapeContent.Content = new ContentView {Content = new Label {Text = AppResources.SelectRegion, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand}};
            }
            else
            {
                // With an item open, its trigger is replayed and the control re-laid out for the
                // new orientation.
                _currentItem.ForceTrigger();
                _warningControl?.ForceLayout();
            }
        }

        private async void AccordionItemViewOnClick(object sender, AccordionItemClickEventArgs accordionItemClickEventArgs)
        {
            // True only when a different item is clicked and it holds no content yet; this decides
            // whether warnings are reloaded, so clicking the same item again never reloads.
            var hasChangedItem = _currentItem != accordionItemClickEventArgs.Item && accordionItemClickEventArgs.Item.ItemContent == null;
            _currentItem = accordionItemClickEventArgs.Item;
            if (_currentItem.ItemContent != null)
            {
                _currentItem.ItemContent.IsVisible = !_isLandscape;
            }

            // A click that closed the item clears the selected region.
            _warningsViewModel.SelectedWarningRegion = _currentItem.IsOpen ? _currentItem.Text : null;

            // Items match regions by text; First throws if no region matches.
            var warningAccordion = _warningsViewModel.WarningAccordionList.ToList().Where(x => x.Region == accordionItemClickEventArgs.Item.Text).First();

            if (_isLandscape)
            {
                if (_currentItem.ItemContent != null)
                {
                    // In landscape, content lives in the side panel, so any inline item content is
                    // removed.
                    _currentItem.ItemContent = null;
                }

                if (!warningAccordion.WarningViews.Any() && hasChangedItem)
                {
                    // The loading view is shown only when there are URLs to fetch.
                    if (warningAccordion.WarningUrls.Any())
                    {
                        LandscapeContent.Content = new ContentView {Content = new Loading(AppResources.Loading)};
                    }

                    warningAccordion.ClearViews();
                    await warningAccordion.Inflate();
                    // Another region was clicked during the load: the side panel is its now.
                    if (_currentItem != accordionItemClickEventArgs.Item) return;
                }

                _warningControl = new WarningControl {Views = warningAccordion.WarningViews};
                LandscapeContent.Content = _warningControl;

                // If the click closed the item, the prompt replaces the control, though
                // _warningControl still refers to it.
                if (!_currentItem.IsOpen)
                {
                    LandscapeContent.Content = new ContentView {Content = new Label {Text = AppResources.SelectRegion, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand}};
                }
            }
            else
            {
                // In portrait, loading happens only when a different, empty item was opened.
                if (_currentItem.IsOpen && hasChangedItem)
                {
                    if (warningAccordion.WarningUrls.Any())
                    {
                        _currentItem.ItemContent = new ContentView {Content = new Loading(AppResources.Loading)};
                    }

                    warningAccordion.ClearViews();
                    await warningAccordion.Inflate();
                }

                // The clicked item, not _currentItem: another region may have been clicked during
                // the load.
                _warningControl = new WarningControl {Views = warningAccordion.WarningViews};
                accordionItemClickEventArgs.Item.ItemContent = _warningControl;
            }
        }
    }
}
