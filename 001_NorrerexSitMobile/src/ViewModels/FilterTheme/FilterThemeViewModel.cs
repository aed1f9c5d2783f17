/*
 * Lets the user pick a base map type and switch map filter categories on or off, holding filter
 * changes until Save applies them. The map-type commands change the map service at once and then
 * rebuild the three map-type flags from the service's current type. The road-conditions and
 * circulation commands and the theme buttons loaded from the server record Add or Remove actions
 * in one shared command collection instead. The string-keyed indexer holds the on/off flag for
 * each of the five commands and raises a change notice for that key alone. Save merges the
 * recorded actions into the saved filters, passes them to the map service and clears the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Action = Norrerex.Sit.Mobile.ViewModels.FilterTheme.Model.Action;

namespace Norrerex.Sit.Mobile.ViewModels.FilterTheme
{
    public class FilterThemeViewModel : Common.BaseViewModel
    {
        /// <summary>
        /// Keys are command property names taken with nameof, so any other key makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<string, bool> _isButtonActive;
        /// <summary>
        /// Holds the filter changes made since the last Save; the two category commands and every
        /// theme button write into it.
        /// </summary>
        private readonly Model.CommandCollection _commandCollection = new Model.CommandCollection();
        private readonly IMapService _mapService;
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private readonly ILanguageService _languageService;
        private bool _hasFilters;

        public FilterThemeViewModel(IMapService mapService,
            IServerService serverService,
            ISettingService settingService,
            INavigationService navigationService,
            ILanguageService languageService)
            : base(navigationService)
        {
            _mapService = mapService;
            _serverService = serverService;
            _settingService = settingService;
            _languageService = languageService;
            ThemesButtons = new List<BoutonTheme>();
            // Each time the language observable emits, the theme buttons are fetched again from
            // the server.
            _languageService.Language.Subscribe(_ =>
            {
                RefreshBoutons();
            });

            ReliefCommand = new Command(Relief);
            SatelliteCommand = new Command(Satellite);
            RoadConditionsCommand = new Command(RoadConditions);
            CirculationCommand = new Command(Circulation);
            DefaultCommand = new Command(Default);
            // The starting flags come from saved settings. Each category is on when the saved
            // filters contain it. One map-type flag is true when the saved type is Street,
            // Satellite or Terrain, and none is true for any other type.
            _isButtonActive = new Dictionary<string, bool>
            {
                {
                    nameof(RoadConditionsCommand),
                    _settingService.SavedFilters.Contains(ConditionRoutiereConstantes.Categorie)
                },
                {nameof(CirculationCommand), _settingService.SavedFilters.Contains(CirculationConstantes.Categorie)},
                {nameof(DefaultCommand), _settingService.SavedMapType == MapType.Street},
                {nameof(SatelliteCommand), _settingService.SavedMapType == MapType.Satellite},
                {nameof(ReliefCommand), _settingService.SavedMapType == MapType.Terrain},
            };
        }

        public ICommand CirculationCommand { get; set; }

        public ICommand DefaultCommand { get; set; }

        public bool HasFilters
        {
            get => _hasFilters;
            set
            {
                _hasFilters = value;
                OnPropertyChanged(nameof(HasFilters));
            }
        }

        public ICommand ReliefCommand { get; set; }

        public ICommand RoadConditionsCommand { get; set; }

        public ICommand SatelliteCommand { get; set; }

        public List<BoutonTheme> ThemesButtons
        {
            get => _themesButtons;
            set
            {
                _themesButtons = value;
                OnPropertyChanged(nameof(ThemesButtons));
            }
        }

        /// <summary>
        /// The backing store is an auto-property; the constructor sets it to an empty list through
        /// ThemesButtons.
        /// </summary>
        private List<BoutonTheme> _themesButtons { get; set; }

        [IndexerName("Indexer")]
        public bool this[string index]
        {
            get => _isButtonActive[index];
            set
            {
                _isButtonActive[index] = value;
                // The name uses the "Indexer" given by IndexerName, so only bindings to this one
                // key are told to refresh.
                OnPropertyChanged("Indexer[" + index + "]");
            }
        }

        public void Save()
        {
            // ToList fixes both sets once, so the filter merge and both map-service calls use the
            // same lists.
            var addedThemes = _commandCollection.AddedFilters().ToList();
            var removedThemes = _commandCollection.RemovedFilters().ToList();
            // Removed themes are dropped before added ones are appended. For example, saved {A, B}
            // with B removed and C added gives {A, C}.
            _settingService.SavedFilters = _settingService.SavedFilters.ToList()
                .Where(x => !removedThemes.Contains(x)).Concat(addedThemes);
            _mapService.AddAndRemoveRoadNetwork(addedThemes, removedThemes);
            _mapService.AddAndRemoveConditions(addedThemes, removedThemes);
            // Clearing the actions means the next Save begins with no recorded changes.
            _commandCollection.Clear();
        }

        private void Circulation()
        {
            // When circulation is already on, a second tap records a Remove and turns it off
            // without touching road conditions.
            if (this[nameof(CirculationCommand)])
            {
                _commandCollection.AddOrRemove(CirculationConstantes.Categorie, Action.Remove);
                this[nameof(CirculationCommand)] = false;
                return;
            }

            _commandCollection.AddOrRemove(CirculationConstantes.Categorie, Action.Add);
            // && binds tighter than ||, so road conditions is turned off when either of two things
            // holds. One is a recorded road-conditions action that is not Remove; the other is
            // road conditions being on. For example, if road conditions was saved as on and not
            // touched, its flag is true, so a Remove is recorded and the flag cleared.
            if (_commandCollection.ContainsKey(ConditionRoutiereConstantes.Categorie) &&
                _commandCollection[ConditionRoutiereConstantes.Categorie] != Action.Remove ||
                this[nameof(RoadConditionsCommand)])
            {
                _commandCollection.AddOrRemove(ConditionRoutiereConstantes.Categorie, Action.Remove);
                this[nameof(RoadConditionsCommand)] = false;
            }

            this[nameof(CirculationCommand)] = true;
        }

        private void Default()
        {
            _mapService.ChangeMapType(MapType.Street);
            SetMapButtonColor();
        }

        private void Relief()
        {
            _mapService.ChangeMapType(MapType.Terrain);
            SetMapButtonColor();
        }

        private void RoadConditions()
        {
            if (this[nameof(RoadConditionsCommand)])
            {
                _commandCollection.AddOrRemove(ConditionRoutiereConstantes.Categorie, Action.Remove);
                this[nameof(RoadConditionsCommand)] = false;
                return;
            }

            _commandCollection.AddOrRemove(ConditionRoutiereConstantes.Categorie, Action.Add);
            // Mirrors Circulation, so turning road conditions on turns circulation off. This keeps
            // the two categories from being on together.
            if (_commandCollection.ContainsKey(CirculationConstantes.Categorie) &&
                _commandCollection[CirculationConstantes.Categorie] != Action.Remove ||
                this[nameof(CirculationCommand)])
            {
                _commandCollection.AddOrRemove(CirculationConstantes.Categorie, Action.Remove);
                this[nameof(CirculationCommand)] = false;
            }

            this[nameof(RoadConditionsCommand)] = true;
        }

        private void Satellite()
        {
            _mapService.ChangeMapType(MapType.Satellite);
            SetMapButtonColor();
        }

        /// <summary>
        /// The flags are read back from the map service rather than from the button pressed. They
        /// then follow whatever type the service reports after ChangeMapType.
        /// </summary>
        private void SetMapButtonColor()
        {
            this[nameof(DefaultCommand)] = _mapService.MapType.Value == MapType.Street;
            this[nameof(SatelliteCommand)] = _mapService.MapType.Value == MapType.Satellite;
            this[nameof(ReliefCommand)] = _mapService.MapType.Value == MapType.Terrain;
        }


        private void RefreshBoutons()
        { 
            // Every response rebuilds the list from scratch and replaces ThemesButtons as a whole.
            _serverService.Get<List<BoutonTheme>>(Constantes.ApiRouteThemes, true, true).Subscribe(
                response =>
                {
                    var buttons = new List<BoutonTheme>();
                    // A response without data gives no buttons.
                    response.Data?.ForEach(boutonTheme =>
                    {
                        // Each command captures its own button's Theme and only records an action;
                        // nothing reaches the map until Save runs.
                        boutonTheme.ActiveCommand = new Command(() =>
                        {
                            _commandCollection.AddOrRemove(boutonTheme.Theme, Action.Add);
                        });
                        boutonTheme.DesactiveCommand = new Command(() =>
                        {
                            _commandCollection.AddOrRemove(boutonTheme.Theme, Action.Remove);
                        });
                        // The starting state comes from the saved filters, not from actions
                        // recorded but not yet saved.
                        boutonTheme.Active = _settingService.SavedFilters.Contains(boutonTheme.Theme);
                        buttons.Add(boutonTheme);
                    });
                    // HasFilters becomes true even when the response had no data and the list is
                    // empty.
                    HasFilters = true;
                    ThemesButtons = buttons;
                });
        }
    }
}
