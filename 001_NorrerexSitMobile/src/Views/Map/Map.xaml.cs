/*
 * Hosts a map page with floating buttons over the map and a slide-up detail panel. The constructor
 * wires up four things: a tap handler, the panel's height-change event, the map-click event, and
 * the map service's destination stream. Appearing or resizing re-reads the orientation and
 * repositions the buttons. Each map click toggles the buttons off-screen and back, closing or
 * restoring the panel as it goes. Height changes and pan gestures move the panel and call
 * MoveLayout, which lifts the bottom buttons and pads the map so they stay above the visible part
 * of the panel.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Autofac;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Controls.Maps;
using Norrerex.Sit.Mobile.Event;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Map;

namespace Norrerex.Sit.Mobile.Views.Map
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Map : ContentPage
    {
        /// <summary>
        /// Read from DeviceDisplay in OnAppearing and OnSizeAllocated; it chooses the branch in
        /// SetBounds and MoveLayout.
        /// </summary>
        private bool _isPortrait;
        /// <summary>
        /// True while the overlay buttons are on screen; each map click flips it, and MoveLayout
        /// only changes button margins while it is true.
        /// </summary>
        private bool _overMapButtonVisible = true;
        /// <summary>
        /// Set when a map click closed an open panel, so the next click restores the panel's saved
        /// height.
        /// </summary>
        private bool _slideUpVisible;
        /// <summary>
        /// Panel translation at the end of the last pan or height change; each new pan's TotalY is
        /// added to it.
        /// </summary>
        private double _yPan;
        /// <summary>
        /// Last allocated size; OnSizeAllocated compares against it to skip repeated calls with an
        /// unchanged size.
        /// </summary>
        private double _width;
        private double _height;
        private IMapService _mapService;

        public Map()
        {
            InitializeComponent();

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizer;

            // On iOS the tap is attached to the detail panel; on other platforms it is attached to
            // the whole container.
            if (Device.RuntimePlatform == "iOS")
            {
                detailPage.GestureRecognizers.Add(tapGestureRecognizer);
            }
            else
            {
                container.GestureRecognizers.Add(tapGestureRecognizer);
            }

            BindingContext = Autofac.Container.Resolve<MapViewModel>();
            DetailPage.SlideUpHeightChangedEvent += SlideUpHeightChangedEvent;
            ContainerMap.MapClickedEvent += ContainerMap_MapClickedEvent;

            _mapService = Autofac.Container.Resolve<IMapService>();
            // Every destination emitted by the map service closes the panel.
            _mapService.Destination.Subscribe(destination =>
            {
                detailPage.SlideUpHeight = MenuHeight.Closed;
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _isPortrait = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Portrait;
            SetBounds();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Both fields start at zero, so the first real allocation always passes this check.
            if (_width.Equals(width) && _height.Equals(height))
            {
                return;
            }

            _width = width;
            _height = height;
            _isPortrait = DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Portrait;
            SetBounds();
        }

        private void SetBounds()
        {
            if (_isPortrait)
            {
                // Portrait puts alert and email on the right edge and a bottom row of favoris,
                // destination and gps; the enabled and disabled gps buttons share one spot.
                AbsoluteLayout.SetLayoutBounds(alertButton, new Rectangle(0.97, 0.17, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(emailButton, new Rectangle(0.97, 0.29, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(favorisButton, new Rectangle(0.55, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(destinationButton, new Rectangle(0.76, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(gpsButton, new Rectangle(0.97, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(gpsButtonDisabled, new Rectangle(0.97, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(detailPage, new Rectangle(1, 1, 1, 1));
            }
            else
            {
                // Landscape places alert and email lower, packs the bottom row further right, and
                // gives the detail panel a 0.35-wide rectangle instead of the portrait one.
                AbsoluteLayout.SetLayoutBounds(alertButton, new Rectangle(0.97, 0.26, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(emailButton, new Rectangle(0.97, 0.47, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(favorisButton, new Rectangle(0.74, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(destinationButton, new Rectangle(0.85, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(gpsButton, new Rectangle(0.97, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(gpsButtonDisabled, new Rectangle(0.97, 0.95, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutBounds(detailPage, new Rectangle(0, 1, 0.35, 1));
            }
        }

        private void ContainerMap_MapClickedEvent(object sender, MapClickedEventArgs mapClickedEventArgs)
        {
            if (_overMapButtonVisible)
            {
                _overMapButtonVisible = false;
                // For example, with container width 400, mapTypeButton.X 340 and height 50, the
                // offset is 400-340+50=110. The navigation button moves 110 left, the right-side
                // buttons move 110 right, and the bottom row moves 110 down.
                MoveButtons(-(container.Width - mapTypeButton.X + mapTypeButton.Height));
                // An open panel has its height saved and is closed, and the flag records that this
                // click closed it.
                if (detailPage.SlideUpHeight != MenuHeight.Closed)
                {
                    detailPage.SaveSlideUpHeight();
                    detailPage.SlideUpHeight = MenuHeight.Closed;
                    _slideUpVisible = true;
                }
            }
            else
            {
                _overMapButtonVisible = true;
                MoveButtons(0);
                // The panel is restored if an earlier click closed it, or if it currently sits at
                // Preview.
                if (_slideUpVisible || detailPage.SlideUpHeight == MenuHeight.Preview)
                {
                    detailPage.RestoreSavedSlideUpHeight();
                    _slideUpVisible = false;
                }
            }
        }

        private async Task MoveButtons(double translate)
        {
            // Margins set by MoveLayout are cleared so that only the translation positions these
            // buttons.
            gpsButton.Margin = new Thickness(0);
            gpsButtonDisabled.Margin = new Thickness(0);
            favorisButton.Margin = new Thickness(0);
            destinationButton.Margin = new Thickness(0);

            // A duration of 0 makes each move immediate; WhenAny completes as soon as the first
            // translation finishes.
            await Task.WhenAny(navigationButton.TranslateTo(translate, 0), 
                mapTypeButton.TranslateTo(-translate, 0),
                emailButton.TranslateTo(-translate, 0),
                alertButton.TranslateTo(-translate, 0),
                favorisButton.TranslateTo(0, -translate),
                destinationButton.TranslateTo(0, -translate),
                gpsButton.TranslateTo(0, -translate),
                gpsButtonDisabled.TranslateTo(0, -translate));
        }

        private void MoveLayout(double detailPageHeight)
        {
            // detailPageHeight is the panel's downward translation, so Height minus it is the
            // visible part of the panel. For example, Height 600 and translation 450 give a 150
            // bottom margin. The bottom buttons change this way only in portrait while they are
            // visible.
            if (detailPageHeight >= detailPage.PreviewHeight && _overMapButtonVisible && _isPortrait)
            {
                favorisButton.Margin = new Thickness(0, 0, 0, (int)(detailPage.Height - detailPageHeight));
                destinationButton.Margin = new Thickness(0, 0, 0, (int)(detailPage.Height - detailPageHeight));
                gpsButton.Margin = new Thickness(0, 0, 0, (int)(detailPage.Height - detailPageHeight));
                gpsButtonDisabled.Margin = new Thickness(0, 0, 0, (int)(detailPage.Height - detailPageHeight));
            }
            else if (_overMapButtonVisible && _isPortrait == false)
            {
                // In landscape the panel sits beside the map, so the bottom buttons keep no
                // margin.
                gpsButton.Margin = new Thickness(0);
                gpsButtonDisabled.Margin = new Thickness(0);
                favorisButton.Margin = new Thickness(0);
                destinationButton.Margin = new Thickness(0);
            }

            if (detailPageHeight >= detailPage.PreviewHeight)
            {
                // A landscape panel that is open pads the map on the left by the panel's width;
                // otherwise the map is padded at the bottom by the visible panel height.
                if (_isPortrait == false && detailPage.SlideUpHeight != MenuHeight.Closed)
                {
                    mapControl.mapView.Padding = new Thickness((int)detailPage.Width, 0, -detailPage.Width, 0);
                }
                else
                {
                    mapControl.mapView.Padding = new Thickness(0, 0, 0, (int)(detailPage.Height - detailPageHeight));
                }
            }
        }

        private void OnFramePanUpdated(object sender, PanUpdatedEventArgs panUpdatedEventArgs)
        {
            // Pans are ignored while the panel is closed.
            if (detailPage.SlideUpHeight == MenuHeight.Closed)
            {
                return;
            }

            switch (panUpdatedEventArgs.StatusType)
            {
                case GestureStatus.Running:
                {
                    // A drag that would put the panel above its zero offset is dropped for that
                    // update.
                    if (_yPan + panUpdatedEventArgs.TotalY < 0)
                    {
                        return;
                    }

                    detailPage.TranslationY = _yPan + panUpdatedEventArgs.TotalY;
                    MoveLayout(_yPan + panUpdatedEventArgs.TotalY);
                    break;
                }

                case GestureStatus.Completed:
                {
                    // The resting offset is stored for the next pan before ForceSnap is called on
                    // the panel.
                    _yPan = detailPage.TranslationY;
                    detailPage.ForceSnap();
                    break;
                }
            }
        }

        private async void SlideUpHeightChangedEvent(object sender, SlideUpHeightChangedArg slideUpHeightChangedArg)
        {
            // The panel is shown before the animation so the slide can be seen, and hidden
            // afterwards if the new state is Closed.
            detailPage.IsVisible = true;
            await detailPage.TranslateTo(0, slideUpHeightChangedArg.Height);
            // Keeps _yPan in step with the animation, so the next pan starts from the new
            // position.
            _yPan = slideUpHeightChangedArg.Height;
            MoveLayout(slideUpHeightChangedArg.Height);

            if (detailPage.SlideUpHeight == MenuHeight.Closed)
            {
                detailPage.IsVisible = false;
            }
        }

        private void TapGestureRecognizer(object sender, EventArgs e)
        {
            // Swipe on the cover flow is turned off while the tap changes the height, then turned
            // back on. Only Preview expands to Full; every other state is left as it is.
            detailPage.coverFlowView.IsSwipeEnabled = false;

            if (detailPage.SlideUpHeight == MenuHeight.Preview)
            {
                detailPage.SlideUpHeight = MenuHeight.Full;
            }

            detailPage.coverFlowView.IsSwipeEnabled = true;
        }
    }
}
