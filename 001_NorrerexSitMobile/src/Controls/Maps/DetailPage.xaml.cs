using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;

using FontAwesome;

using FFImageLoading.Forms;

using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Controls.Detail;
using Norrerex.Sit.Mobile.Converters;
using Norrerex.Sit.Mobile.Event;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Detail;
using Norrerex.Sit.Mobile.Views.Flyout;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Maps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class DetailPage : ContentView
    {

        #region Properties

        /// <summary>
        /// Property btn sheet
        /// </summary>
        public static readonly BindableProperty ButtonOpacityProperty = BindableProperty.Create(nameof(ButtonOpacity), typeof(double), typeof(DetailPage), 0.0, BindingMode.OneWay);

        /// <summary>
        /// Which items we are selecting in Maps
        /// </summary>
        public static readonly BindableProperty CardsItemsProperty = BindableProperty.Create(nameof(CardsItems), typeof(ObservableCollection<ContentView>), typeof(DetailPage), new ObservableCollection<ContentView>(), BindingMode.OneWay);

        /// <summary>
        /// Color frame border for Page detail
        /// </summary>
        public static readonly BindableProperty FramBorderColorProperty = BindableProperty.Create(nameof(FramBorderColor), typeof(Color), typeof(DetailPage), Color.Gainsboro, BindingMode.OneWay);

        /// <summary>
        /// Radius for frame border for Page detail
        /// </summary>
        public static readonly BindableProperty FrameCornerRadiusProperty = BindableProperty.Create(nameof(FrameCornerRadius), typeof(int), typeof(DetailPage), 0, BindingMode.OneWay);

        /// <summary>
        /// Property for margin frame
        /// </summary>
        public static readonly BindableProperty FrameMarginProperty = BindableProperty.Create(nameof(FrameMargin), typeof(int), typeof(DetailPage), 0, BindingMode.OneWay);

        /// <summary>
        /// WE need to change cascadeinput transparent 
        /// So clik on detail page can trigger event on Map 
        /// </summary>
        public static readonly BindableProperty GridCascadeInputTranparentProperty = BindableProperty.Create(nameof(GridCascadeInputTranparent), typeof(bool), typeof(DetailPage), false, BindingMode.OneWay);

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(DetailPage), 0, BindingMode.OneWay);

        /// <summary>
        /// Routes for Page Details
        /// </summary>
        public static readonly BindableProperty RoutesProperty = BindableProperty.Create(nameof(Routes), typeof(List<string>), typeof(DetailPage), new List<string>(), BindingMode.TwoWay, null, new BindableProperty.BindingPropertyChangedDelegate(RoutesPropertyChanged));
        
        public static event EventHandler<SlideUpHeightChangedArg> SlideUpHeightChangedEvent;

        /// <summary>
        /// Property button opacity
        /// We need show button close / minimize detail page
        /// </summary>
        public double ButtonOpacity
        {
            get => (double)GetValue(ButtonOpacityProperty);
            set => SetValue(ButtonOpacityProperty, value);
        }

        /// <summary>
        /// We use Carousel view to use multiple controls
        /// Maximum to 5 items in Maps
        /// </summary>
        public ObservableCollection<ContentView> CardsItems
        {
            get => (ObservableCollection<ContentView>)GetValue(CardsItemsProperty);
            set => SetValue(CardsItemsProperty, value);
        }

        public Color FramBorderColor
        {
            get => (Color)GetValue(FramBorderColorProperty);
            set => SetValue(FramBorderColorProperty, value);
        }

        public int FrameCornerRadius
        {
            get => (int)GetValue(FrameCornerRadiusProperty);
            set => SetValue(FrameCornerRadiusProperty, value);
        }

        public int FrameMargin
        {
            get => (int)GetValue(FrameMarginProperty);
            set => SetValue(FrameMarginProperty, value);
        }

        public bool GridCascadeInputTranparent
        {
            get => (bool)GetValue(GridCascadeInputTranparentProperty);
            set => SetValue(GridCascadeInputTranparentProperty, value);
        }

        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public double PreviewHeight
        {
            // With Height 1000 and a multiple of 0.7 the preview offset is 700, so 300 stays
            // visible.
            get { return Height * _previewHeightMultiple; }
        }

        public List<string> Routes
        {
            get => (List<string>)GetValue(RoutesProperty);
            set => SetValue(RoutesProperty, value);
        }

        /// <summary>
        /// Property Height of the Detail page
        /// </summary>
        public MenuHeight SlideUpHeight
        {
            get => _slideUpHeight;
            set
            {
                // The previous value is captured before the assignment so
                // SlideUpHeightChangedEvent can report both the old and the new height; assigning
                // the same value still re-runs the snap and raises the event again.
                _beforeHeight = _slideUpHeight;
                _slideUpHeight = value;
                SlideUpHeightSnap();
            }
        }

        #endregion

        #region Fields

        private readonly IServerService _serverService;

        /// <summary>
        /// Built lazily on first use and reused on every later load.
        /// </summary>
        private List<ContentView> _LoadingContent;

        private double _previewHeightMultiple = 0.7;

        private double _snapThresholdMultiple = 0.1;

        private MenuHeight _beforeHeight;

        private double _buttonOpacity;

        private MenuHeight _savedSlideUpHeight = MenuHeight.Preview;

        private MenuHeight _slideUpHeight;

        private IThemeHelper _themeHelper;

        private bool closed = true;

        private DisplayOrientation _displayOrientation;

        private List<ContentView> LoadingContent =>
            _LoadingContent ?? (_LoadingContent = new List<ContentView>
            {
                new ContentView()
                {
                    Content = new Loading(Assets.AppResources.Loading)
                }
            });

        #endregion

        #region ctors

        public DetailPage()
        {
            // Start closed
            SlideUpHeight = MenuHeight.Closed;
            // The height is set before InitializeComponent; Height is still -1 here, so the snap
            // returns early without touching the theme helper, which is not resolved yet.
            InitializeComponent();
            // Pushes the sheet a full screen height down so it starts offscreen before any snap
            // event positions it.
            this.TranslateTo(0, DeviceDisplay.MainDisplayInfo.Height);
            _serverService = Container.Resolve<IServerService>();
            _themeHelper = Container.Resolve<IThemeHelper>();
            CardsItems = new ObservableCollection<ContentView>();
            // The handler is attached to a static event and never detached, so the event keeps
            // this view alive.
            Views.Flyout.Flyout.BackButtonPressedEvent += BackButtonPressedEvent;
        }

        #endregion

        #region Methods

        /// <summary>
        /// When user click on back button system
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="backButtonPressedEventArgs"></param>
        private void BackButtonPressedEvent(object sender, BackButtonPressedEventArgs backButtonPressedEventArgs)
        {
            SlideUpHeight = MenuHeight.Closed;
        }

        /// <summary>
        /// On Element Added in Content View
        /// We need to call  ScrollTo to force to displa on the top
        /// So in iOS, status bar isn't hide
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildAdded(object sender, ElementEventArgs e)
        {
            //Force to scroll to top of the page
            (((sender as ContentView).Parent as ScrollView)).ScrollToAsync(0, 0, false);
        }

        /// <summary>
        /// Close detail page
        /// Set Height to 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close(object sender = null, EventArgs e = null)
        {
            // Close details page completely
            if (SlideUpHeight == MenuHeight.Full)
            {
                // Closing also resets the saved height to Preview, so the next selection opens at
                // preview rather than full.
                closed = true;
                SlideUpHeight = MenuHeight.Closed;
                _savedSlideUpHeight = MenuHeight.Preview;
            }
        }

        private void Init()
        {
            // A null or empty route list leaves the current cards and height untouched.
            if (Routes != null && Routes.Count > 0)
            {
                LoadDetails();
            }
        }

        private async void LoadDetails()
        {
            // Scroll to first screen
            coverFlowView.ScrollTo(0, -1, ScrollToPosition.Start, false);

            // Restore slide up height if user clicking non-closed pin
            if (SlideUpHeight == MenuHeight.Closed)
            {
                // A new selection while closed brings the sheet back to the last height the user
                // chose.
                RestoreSavedSlideUpHeight();
            }
            
            // Change view by loading view
            Device.BeginInvokeOnMainThread(() =>
            {
                // The loading card is shown while the server call is pending; both updates go
                // through the main thread since the method may continue off it after the await.
                LoadCardItems(LoadingContent);
            });

            // Get value needed to load
            var routes = Routes;
            ApiResponse<IEnumerable<string>> responses = await _serverService.Get<string>(routes, false, false);

            // Init control
            List<ContentView> views = new List<ContentView>();

            foreach (var data in responses.Data)
            {
                // Fill control with value
                ContentView view = new ContentView();
                // A null entry becomes an error card, so one failed route does not drop the others
                // and the card count still matches the route count.
                if (data != null)
                {
                    // The server text is parsed as XAML for this view; the GPS control, if the
                    // layout has one, is hidden inside the sheet.
                    view.LoadFromXaml(data);
                    view.BindingContext = new DetailViewModel();
                    var gpsControl = view.FindByName<DetailGpsControl>("detailGpsControl");
                    if (gpsControl != null)
                        gpsControl.IsVisible = false;
                }
                else
                {
                    view.Content = new ServerError();
                }
                views.Add(view);
            }

            // Change view with all value load, unless the routes changed during the load: the
            // newer selection's cards win, whichever answers last.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (routes == Routes)
                    LoadCardItems(views);
            });
        }

        /// <summary>
        /// Add contentview/carte to carousel
        /// </summary>
        /// <param name="items">items to add to carousel</param>
        private void LoadCardItems(IEnumerable<ContentView> items)
        {
            CardsItems.Clear();
            foreach (ContentView item in items)
            {
                CardsItems.Add(item);
            }
            // Scrolling back to the first card after replacing items keeps the carousel from
            // staying on a position that may not exist in the new list.
            coverFlowView.ScrollTo(0, -1, ScrollToPosition.Start, false);
        }

        /// <summary>
        /// Minimize Detail Page
        /// From full height back to preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Minimize(object sender = null, EventArgs e = null)
        {
            // Minimize and Close act only from full height, where their icons are visible; in
            // preview the icons have opacity 0 but can still be tapped.
            if (SlideUpHeight == MenuHeight.Full)
            {
                SlideUpHeight = MenuHeight.Preview;
                _savedSlideUpHeight = MenuHeight.Preview;
            }
        }

        /// <summary>
        /// Open completely detail page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFull(object sender = null, EventArgs e = null)
        {
            SlideUpHeight = MenuHeight.Full;
            _savedSlideUpHeight = MenuHeight.Full;
        }

        private static void RoutesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as DetailPage).Init();
        }

        /// <summary>
        /// Change Height of the page
        /// The "UP" / "Down" depending to the Height
        /// When Full , Show up arrow for more option and close button
        /// When Preview , Show Up arrow for Full Option
        /// </summary>
        private void SlideUpHeightSnap()
        {
            // Height is -1 until the first layout pass, so no derived height can be computed yet;
            // OnSizeAllocated calls this method again once a real size is known.
            if (Height == -1)
            {
                return;
            }

            switch (SlideUpHeight)
            {
                case MenuHeight.Full:
                    // Full slide-up
                    closed = false;
                    // Opacity 1 shows the minimize and close icons; the centered handle icon is
                    // bound to the negated value.
                    ButtonOpacity = 1;
                    FrameCornerRadius = 0;
                    FrameMargin = 2;
                    FramBorderColor = _themeHelper.GetValue<Color>("BorderColorDetailPageFull");
                    // In full height the grid stops being cascade-input-transparent so the cards
                    // take touches instead of the map.
                    GridCascadeInputTranparent = false;
                    // Full height reports offset 0 (the top); preview reports PreviewHeight and
                    // closed reports Height, which moves the sheet fully out of view.
                    SlideUpHeightChangedEvent?.Invoke(this, new SlideUpHeightChangedArg(0,_beforeHeight, MenuHeight.Full));
                    break;
                case MenuHeight.Preview:
                    // Partial slide-up
                    closed = false;
                    ButtonOpacity = 0;
                    FrameMargin = 2;
                    FrameCornerRadius = 15;
                    FramBorderColor = _themeHelper.GetValue<Color>("BorderColorDetailPage");
                    GridCascadeInputTranparent = true;
                    SlideUpHeightChangedEvent?.Invoke(this, new SlideUpHeightChangedArg(PreviewHeight, _beforeHeight, MenuHeight.Preview));
                    break;
                case MenuHeight.Closed:
                    // Fully closed
                    closed = true;
                    FrameCornerRadius = 15;
                    FrameMargin = 2;
                    FramBorderColor = _themeHelper.GetValue<Color>("BorderColorDetailPage");
                    GridCascadeInputTranparent = true;
                    SlideUpHeightChangedEvent?.Invoke(this, new SlideUpHeightChangedArg(Height, _beforeHeight, MenuHeight.Closed));
                    break;
            }
        }

        #endregion

        #region touch user maps
        
        public void SaveSlideUpHeight()
        {
            // Remembers the current height so RestoreSavedSlideUpHeight can bring it back after
            // the sheet is closed.
            _savedSlideUpHeight = _slideUpHeight;
        }

        public void RestoreSavedSlideUpHeight()
        {
            SlideUpHeight = _savedSlideUpHeight;
        }

        public void ForceSnap()
        {
            // Distance between the current drag offset and the preview offset. With Height 1000
            // the preview offset is 700 and the threshold 100: a TranslationY of 550 gives -150
            // and opens full, 820 gives +120 and closes, 750 gives +50 and snaps back to preview.
            double toPreview = TranslationY - PreviewHeight;
            double threshold = Height * _snapThresholdMultiple;
            switch (SlideUpHeight)
            {
                case MenuHeight.Full:
                    // In full height the sheet rests at offset 0, so the raw TranslationY is the
                    // drag distance; with Height 1000, dragging more than 100 down drops to
                    // preview.
                    if ((TranslationY) > threshold)
                    {
                        SlideUpHeight = MenuHeight.Preview;
                        _savedSlideUpHeight = MenuHeight.Preview;

                    }
                    else
                    {
                        // Below the threshold the same height is snapped again so listeners
                        // re-apply the offset and the sheet returns to where it was.
                        SlideUpHeightSnap();
                    }
                    break;
                case MenuHeight.Preview:
                    // Only a drag upward (negative offset) by more than the threshold opens full
                    // height.
                    if (toPreview < 0 && (Math.Abs(toPreview) > threshold))
                    {
                        OpenFull();
                    }
                    else if (toPreview > threshold)
                    {
                        SlideUpHeight = MenuHeight.Closed;
                        // The saved height stays Preview so the next pin tap reopens at preview,
                        // not closed.
                        _savedSlideUpHeight = MenuHeight.Preview;

                    }
                    else
                    {
                        SlideUpHeightSnap();
                    }
                    break;
                    
            }
        }
        #endregion

        #region Override


        /// <summary>
        /// Information when size is changed
        /// Force to close the details when we rotate
        /// Force to Reload value to display multiple value
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            //Prevent Starting (-1 255 Orientation)
            if (_displayOrientation != DisplayOrientation.Unknown)
            {
                //When change ==> Reset Pin Choices and Detail size under iOS
                if (_displayOrientation != DeviceDisplay.MainDisplayInfo.Orientation 
                    && Device.RuntimePlatform == Device.iOS
                    && !closed)
                {
                    // On iOS a rotation while open closes the sheet and reloads the cards, since
                    // the preview height and card layout depend on the new size.
                    SlideUpHeight = MenuHeight.Closed;
                    LoadDetails();
                }
            } 
            // Re-snapping on every size change recomputes PreviewHeight (70% of Height) and the
            // offsets sent to listeners.
            SlideUpHeightSnap();
            // Stored after the check so the next allocation compares against this orientation.
            _displayOrientation = DeviceDisplay.MainDisplayInfo.Orientation;
        }

        #endregion
    }
}
