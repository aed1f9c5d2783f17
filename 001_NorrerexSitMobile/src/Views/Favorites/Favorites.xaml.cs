/*
 * Shows favorite cameras in a bindable flex layout whose item template the user toggles between
 * grid and list, with the chosen template key read from and saved back to the setting service. The
 * toolbar icon always shows the glyph of the layout the toggle would switch to. On each size
 * change the page arranges its two panes by device orientation. In landscape the camera list and a
 * detail pane sit side by side. In portrait the list fills the screen and the detail pane is moved
 * out of view. The resolved view model is the binding context and holds the detail content and the
 * selected camera URL.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Favorites;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Assets;
using System.Diagnostics.CodeAnalysis;

namespace Norrerex.Sit.Mobile.Views.Favorites
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Favorites : ContentPage
    {
        /// <summary>
        /// Landscape bounds put the list at x 0 and the detail pane at x 1, with widths 0.625 and
        /// 0.375 that sum to 1, so the two panes share the row.
        /// </summary>
        readonly Rectangle _cameraListBounds = new Rectangle(0, 1, 0.625, 1);
        readonly Rectangle _detailViewBounds = new Rectangle(1, 1, 0.375, 1);
        readonly Rectangle _fullScreenBounds = new Rectangle(1, 1, 1, 1);
        /// <summary>
        /// Negative bounds place the detail pane outside the visible layout in portrait.
        /// </summary>
        readonly Rectangle _hiddenViewBounds = new Rectangle(-1, -1, -1, -1);

        FavoritesViewModel _favoritesViewModel;
        FontImageSource _fontImageSource;
        ISettingService _settingService;

        /// <summary>
        /// Last allocated size, starting at 0, so a repeat call with an unchanged size skips
        /// relayout.
        /// </summary>
        double _width;
        double _height;

        public Favorites()
        {
            InitializeComponent();

            _favoritesViewModel = Container.Resolve<FavoritesViewModel>();

            _settingService = Container.Resolve<ISettingService>();

            BindingContext = _favoritesViewModel;

            // The stored key picks the item template from this page's resources, so the last
            // chosen layout is restored on the next construction.
            BindableLayout.SetItemTemplate(flexLayout, (DataTemplate)base.Resources[_settingService.TemplateKeyFavorites]);

            _fontImageSource = new FontImageSource
            {
                Glyph = "\uf009",
                FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"]
            };

            // With the grid template active, the icon gets the other glyph, the one for switching
            // to list.
            if (_settingService.TemplateKeyFavorites == Constantes.GridTemplateFavorites)
            {
                _fontImageSource.Glyph = "\uf03a";
            }

            toolBar.SetValue(MenuItem.IconImageSourceProperty, _fontImageSource);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Replaces any previous detail content with a prompt each time the page appears.
            _favoritesViewModel.DetailView = new ContentView
            {
                Content = new Label
                {
                    Text = AppResources.SelectCamera,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                }
            };
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // OnSizeAllocated can fire repeatedly with the same size; exact equality avoids
            // redoing the layout and the portrait navigation.
            if (_width.Equals(width) && _height.Equals(height))
            {
                return;
            }

            _width = width;
            _height = height;

            // Orientation comes from the device display, not from comparing width and height.
            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
            {
                AbsoluteLayout.SetLayoutBounds(CameraList, _cameraListBounds);
                AbsoluteLayout.SetLayoutBounds(DetailView, _detailViewBounds);
            }
            else
            {
                // On turning to portrait with a camera shown in the detail pane, it opens that
                // camera instead. Clearing the URL stops later portrait size changes from
                // navigating again.
                if (_favoritesViewModel.SelectedCameraUrl != null)
                {
                    _favoritesViewModel.NavigateToACamera(_favoritesViewModel.SelectedCameraUrl);
                    _favoritesViewModel.SelectedCameraUrl = null;
                }

                AbsoluteLayout.SetLayoutBounds(CameraList, _fullScreenBounds);

                AbsoluteLayout.SetLayoutBounds(DetailView, _hiddenViewBounds);
            }
        }

        /// <summary>
        /// Toggles grid and list and saves the new key. The glyph starts as the grid-case value and
        /// changes only when switching to list, so the icon stays opposite the shown layout.
        /// </summary>
        private void ChangeBasis(object sender, EventArgs e)
        {
            _fontImageSource = new FontImageSource
            {
                Glyph = "\uf03a",
                FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["FontAwesomeSolid"]
            };

            if (_settingService.TemplateKeyFavorites == Constantes.GridTemplateFavorites)
            {
                BindableLayout.SetItemTemplate(flexLayout, (DataTemplate)base.Resources[Constantes.ListTemplateFavorites]);
                _settingService.TemplateKeyFavorites = Constantes.ListTemplateFavorites;
                _fontImageSource.Glyph = "\uf009";
            }
            else
            {
                BindableLayout.SetItemTemplate(flexLayout, (DataTemplate)base.Resources[Constantes.GridTemplateFavorites]);
                _settingService.TemplateKeyFavorites = Constantes.GridTemplateFavorites;
            }

            toolBar.SetValue(MenuItem.IconImageSourceProperty, _fontImageSource);
        }
    }
}
