/*
 * Keeps a list of favorite cameras in step with the cameras saved in the setting service, and
 * shows a chosen camera in a side panel or on its own page. Each saved entry is refreshed from the
 * server before it is listed. A change to the saved cameras runs RefreshCollectionView, and a
 * language change clears the list and reloads it. SelectedCameraUrl remembers what the landscape
 * side panel shows, so DeleteCamera can reset the panel when that camera goes away.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Detail;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.ViewModels.Favorites
{
    public class FavoritesViewModel : BaseViewModel
    {
        private ContentView _detailView;
        private bool _hasCameras;
        private string _selectedCameraUrl;
        private IServerService _serverService;
        private readonly ILanguageService _languageService;
        private ISettingService _settingService;

        public FavoritesViewModel(INavigationService navigationService, ISettingService settingService, IServerService serverService, ILanguageService languageService) : base(navigationService)
        {
            _settingService = settingService;
            _serverService = serverService;
            _languageService = languageService;

            DeleteCameraCommand = new Command(DeleteCamera);
            OpenCameraCommand = new Command(OpenCamera);

            FavoritesCameras = new ObservableCollection<FavoritesCameras>();

            // The async handler is not awaited by the subscription, so several refreshes can run
            // at the same time.
            _settingService.SavedCamerasSubject.Subscribe(async _ =>
            {
                await RefreshCollectionView();
            });

            // A language change rebuilds the list from scratch, fetching each saved camera one at
            // a time in saved order. The Id check after each fetch skips an entry that an
            // overlapping refresh added during the await.
            _languageService.Language.Subscribe(async _ =>
            {
                FavoritesCameras.Clear();
                foreach (var item in _settingService.SavedCameras)
                {
                    var camera = await LoadCameraData(item);
                    if (FavoritesCameras.All(favoritesCamera => favoritesCamera.Id != item.Id))
                        FavoritesCameras.Add(camera);
                }

                // HasCameras is only raised here; DeleteCamera lowers it when the list empties.
                if (FavoritesCameras.Any())
                {
                    HasCameras = true;
                }
                OnPropertyChanged("FavoritesCameras");
            });
        }

        public ICommand DeleteCameraCommand { get; set; }
        /// <summary>
        /// The setter queues its work on the main thread, so a value set from a network callback is
        /// applied on the UI thread.
        /// </summary>
        public ContentView DetailView { get => _detailView; set { Device.BeginInvokeOnMainThread(() => { _detailView = value; OnPropertyChanged("DetailView"); }); } }

        public ObservableCollection<FavoritesCameras> FavoritesCameras { get; set; }

        public bool HasCameras { get => _hasCameras; set { _hasCameras = value; OnPropertyChanged("HasCameras"); } }

        public string SelectedCameraUrl { get => _selectedCameraUrl; set { _selectedCameraUrl = value; OnPropertyChanged("SelectedCameraUrl"); } }

        /// <summary>
        /// Command déclenché lors du clique sur une caméra favorite
        /// </summary>
        public ICommand OpenCameraCommand { get; set; }

        /// <summary>
        /// First pass adds each saved camera not yet listed, in saved order; the second deletes
        /// each listed camera whose Id is no longer saved. For example, with listed {1,2} and saved
        /// {2,3}, camera 3 is fetched and added, giving {1,2,3}, then camera 1 goes through the
        /// delete command, leaving {2,3}.
        /// </summary>
        public async Task RefreshCollectionView()
        {
            //On ajoute dans la liste ce qu'il n'y a pas encore
            foreach (var savedCamera in _settingService.SavedCameras)
            {
                if (FavoritesCameras.All(favoritesCamera => favoritesCamera.Id != savedCamera.Id))
                {
                    var camera = await LoadCameraData(savedCamera);
                    // Checked again: another refresh or the language rebuild may have added it
                    // during the fetch.
                    if (FavoritesCameras.All(favoritesCamera => favoritesCamera.Id != savedCamera.Id))
                        FavoritesCameras.Add(camera);
                }
            }

            //On enlève de la liste ce qu'il n'y a plus dans les préférences
            foreach (var favoritesCamera in FavoritesCameras.ToList())
            {
                if (_settingService.SavedCameras.All(savedCameras => savedCameras.Id != favoritesCamera.Id))
                {
                    DeleteCameraCommand.Execute(favoritesCamera);
                }
            }

            if (FavoritesCameras.Any())
            {
                HasCameras = true;
            }

            OnPropertyChanged("FavoritesCameras");
        }

        /// <summary>
        /// Navigates to the same detail route that OpenCamera uses when the device is not in
        /// landscape.
        /// </summary>
        public void NavigateToACamera(string url)
        {
            NavigationService.GoToAsync(Constantes.DetailCameraUrlStructurator(url));
        }

        /// <summary>
        /// Méthode, déclenché lors du clique sur le bouton supprimer
        /// </summary>
        /// <param name="sender"></param>
        private void DeleteCamera(object sender)
        {
            // The sender must be a FavoritesCameras, and matching is by Id. Only the first listed
            // match is removed, from a copy that then replaces FavoritesCameras, while every saved
            // entry with that Id is dropped from the settings. With no listed match, deletedItem
            // stays null and only the settings and HasCameras change.
            string deletedItem = null;
            var favoritesCameras = new System.Collections.Generic.List<FavoritesCameras>(FavoritesCameras);

            for (int i = 0; i < favoritesCameras.ToList().Count; i++)
            {
                if (favoritesCameras[i].Id == (sender as FavoritesCameras).Id)
                {
                    deletedItem = favoritesCameras[i].DetailUrl;

                    favoritesCameras.RemoveAt(i);
                    break;
                }
            }
            FavoritesCameras = new ObservableCollection<FavoritesCameras>(favoritesCameras);

            var settingSavedCameras = _settingService.SavedCameras.Where(savedCameras => savedCameras.Id != (sender as FavoritesCameras).Id);
            _settingService.SavedCameras = settingSavedCameras;

            if (!FavoritesCameras.Any())
            {
                HasCameras = false;
            }

            OnPropertyChanged("FavoritesCameras");

            // If the deleted camera is the one open in the side panel, the panel goes back to the
            // "select a camera" prompt. A camera no longer in the list deletes nothing shown.
            if (deletedItem != null && deletedItem.Equals(_selectedCameraUrl))
            {
                DetailView = new ContentView { Content = new Label { Text = AppResources.SelectCamera, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand } };
            }
        }

        /// <summary>
        /// Landscape shows the camera in this page's side panel and records its URL; any other
        /// orientation navigates to a separate detail page.
        /// </summary>
        private void OpenCamera(object sender)
        {
            var favoritesCameras = sender as FavoritesCameras;
            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
            {
                SelectedCameraUrl = favoritesCameras.DetailUrl;
                AddCameraUrl(favoritesCameras.DetailUrl);
            }
            else
            {
                NavigationService.GoToAsync(Constantes.DetailCameraUrlStructurator(favoritesCameras.DetailUrl));
            }
        }

        /// <summary>
        /// Works like CameraDetailViewModel.AddCameraUrl, except that the DetailView setter here
        /// applies each value on the main thread.
        /// </summary>
        private async Task AddCameraUrl(string url)
        {
            DetailView = null;
            DetailView = new ContentView { Content = new Loading(AppResources.Loading) };

            _serverService.Get<string>(Constantes.DetailUrlStructurator(url), false, false).Subscribe(xaml =>
            {
                var tempView = new ContentView();
                if (xaml.Data != null)
                {
                    tempView.LoadFromXaml(xaml.Data);
                    tempView.BindingContext = new DetailViewModel();
                }
                else
                {
                    tempView.Content = new ServerError();
                }

                DetailView = tempView;
            });
        }

        /// <summary>
        /// Starts from a copy of the saved entry, so the stored object is left unchanged. When the
        /// server returns the camera by Id, only the image URL and location come from the response,
        /// and IsLoaded is set. Otherwise the saved values, including the saved IsLoaded, are kept.
        /// </summary>
        private async Task<FavoritesCameras> LoadCameraData(FavoritesCameras favoritesCameras)
        {
            var toReturn = new FavoritesCameras { CameraImageUrl = favoritesCameras.CameraImageUrl, CameraUrl = favoritesCameras.CameraUrl, DetailUrl = favoritesCameras.DetailUrl, Id = favoritesCameras.Id, IsLoaded = favoritesCameras.IsLoaded, IsVideo = favoritesCameras.IsVideo, Location = favoritesCameras.Location };

            var apiResponse = await _serverService.Get<FavoritesCameras>(Constantes.MobileCameraUrlStructurator(favoritesCameras.Id), false, false);

            if (apiResponse.Data != null)
            {
                toReturn.CameraImageUrl = apiResponse.Data.CameraImageUrl;
                toReturn.Location = apiResponse.Data.Location;
                toReturn.IsLoaded = true;
            }

            return toReturn;
        }
    }
}
