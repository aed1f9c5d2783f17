/*
 * Shows a favourite star for one camera and keeps it in step with the favourites list held by an
 * ISettingService resolved in the constructor. Changing CameraId runs a static callback that sets
 * IsFavorite by looking that id up in SavedCameras. A tap reads SavedCameras and then assigns a
 * new sequence back, either without the camera or with a new entry for it, and sets IsFavorite
 * itself. CameraName and CameraImage are read only when a tap adds the camera, so their bindings
 * should be in place before the user taps.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FontAwesome;

using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.Converters;

namespace Norrerex.Sit.Mobile.Controls.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StarControl : AbsoluteLayout
    {
        private ISettingService _settingService;

        public StarControl()
        {
            InitializeComponent();

            _settingService = Autofac.Container.Resolve<ISettingService>();
        }

        #region Bindable Properties

        /// <summary>
        /// Xamarin.Forms calls the callback only when the value actually changes, so binding the
        /// same id again, or binding an empty string over the empty default, does not recompute
        /// IsFavorite.
        /// </summary>
        public static readonly BindableProperty CameraIdProperty =
           BindableProperty.Create(nameof(CameraId), typeof(string),
                typeof(StarControl), string.Empty, BindingMode.OneWay, propertyChanged: CameraIdPropertyChanged);

        public string CameraId
        {
            get { return (string)GetValue(CameraIdProperty); }
            set { SetValue(CameraIdProperty, value); }
        } 

        public static readonly BindableProperty CameraImageProperty =
           BindableProperty.Create(nameof(CameraImage), typeof(string),
                typeof(StarControl), string.Empty);

        public string CameraImage
        {
            get { return (string)GetValue(CameraImageProperty); }
            set { SetValue(CameraImageProperty, value); }
        } 

        public static readonly BindableProperty CameraNameProperty =
           BindableProperty.Create(nameof(CameraName), typeof(string),
                typeof(StarControl), string.Empty);

        public string CameraName
        {
            get { return (string)GetValue(CameraNameProperty); }
            set { SetValue(CameraNameProperty, value); }
        }

        public static readonly BindableProperty CameraUrlProperty =
           BindableProperty.Create(nameof(CameraUrl), typeof(string),
                typeof(StarControl), string.Empty);

        public string CameraUrl
        {
            get { return (string)GetValue(CameraUrlProperty); }
            set { SetValue(CameraUrlProperty, value); }
        }

        public static readonly BindableProperty IsFavoriteProperty =
           BindableProperty.Create(nameof(IsFavorite), typeof(bool),
                typeof(StarControl), false, BindingMode.OneWay);

        public bool IsFavorite
        {
            get { return (bool)GetValue(IsFavoriteProperty); }
            set { SetValue(IsFavoriteProperty, value); }
        }

        #endregion

        public static void CameraIdPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var star = (StarControl)bindable;

            // Set for every camera bound, so reusing one control for a non-favourite camera
            // empties the star. Reads CameraId from the control, which already holds newValue
            // when this runs.
            star.IsFavorite = star._settingService.SavedCameras.Any(cam => cam.Id == star.CameraId);
        }

        /// <summary>
        /// Evénement de tap sur une étoile
        /// Va premettre d'ajouter ou enlever des caméras favorites
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Removal keeps every entry whose Id differs, so duplicate entries for this camera all
            // go at once.
            if (_settingService.SavedCameras.Any(cam => cam.Id == CameraId))
            {
                _settingService.SavedCameras = _settingService.SavedCameras.Where(cam => cam.Id != CameraId);
                IsFavorite = false;
                return;
            }

            // The list is copied and the property is reassigned rather than changed in place, so
            // the service's setter receives the new collection. For example, CameraId "42"
            // produces DetailUrl "{TypePicto}/42".
            var favoritesCameras = _settingService.SavedCameras.ToList();
            favoritesCameras.Add(new Commun.AppMobile.FavoritesCameras()
                {
                    Id = CameraId,
                    DetailUrl = $"{CameraConstantes.TypePicto}/{CameraId}",
                    Location = CameraName,
                    CameraImageUrl = CameraImage
                });

            _settingService.SavedCameras = favoritesCameras;
            // CameraId has not changed, so CameraIdPropertyChanged will not run again, and the
            // star must be updated here.
            IsFavorite = true;
        }
    }
}
