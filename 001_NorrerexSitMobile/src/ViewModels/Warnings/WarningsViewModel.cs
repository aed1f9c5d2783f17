/*
 * Fetches the warnings in force from the server, grouped by region. Each region's entries become
 * detail URLs, and the screen shows one accordion list per region. Loading starts from the
 * constructor and fills the observable collection once the response arrives. HasWarnings is then
 * set from whether any region came back.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.ViewModels.Warnings
{
    public class WarningsViewModel : BaseViewModel
    {
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private ObservableCollection<WarningAccordionList> _warningAccordionList;
        /// <summary>
        /// Starts true, so the empty state shows only after a load finds no regions.
        /// </summary>
        private bool _hasWarnings = true;

        public WarningsViewModel(INavigationService navigationService, IServerService serverService, ISettingService settingService) : base(navigationService)
        {
            _serverService = serverService;
            _settingService = settingService;
            _warningAccordionList = new ObservableCollection<WarningAccordionList>();

            // Execute starts the load without waiting, so the constructor returns before any data
            // arrives.
            new Command(async () => { await LoadRegions(); }).Execute(null);
        }

        public bool HasWarnings
        {
            get => _hasWarnings;
            set
            {
                _hasWarnings = value;
                OnPropertyChanged(nameof(HasWarnings));
            }
        }


        /// <summary>
        /// Passes straight through to the settings service and raises no change notification.
        /// </summary>
        public string SelectedWarningRegion { get => _settingService.SelectedWarningRegion; set => _settingService.SelectedWarningRegion = value; }

        public ObservableCollection<WarningAccordionList> WarningAccordionList => _warningAccordionList;

        private async Task LoadRegions()
        {
            ApiResponse<Dictionary<string, IList<KeyValuePair<int, string>>>> response =
                await _serverService.Get<Dictionary<string, IList<KeyValuePair<int, string>>>>(Constantes.ApiRouteDetailAvertissementsEnVigueur, true, false);

            Dictionary<string, List<string>> urlsDict = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, IList<KeyValuePair<int, string>>> regionText in response.Data)
            {
                urlsDict[regionText.Key] = new List<string>();

                foreach (KeyValuePair<int, string> kvp in regionText.Value)
                {
                    // Each pair becomes "value/key" before being passed to DetailUrlStructurator;
                    // for example, key 42 and value "abc" give "abc/42".
                    urlsDict[regionText.Key].Add(Constantes.DetailUrlStructurator(string.Format("{0}/{1}", kvp.Value, kvp.Key)));
                }
            }

            // One list is added per region key, in the dictionary's enumeration order, and each
            // gets the services and that region's URLs.
            foreach (string regionKey in urlsDict.Keys)
            {
                WarningAccordionList.Add(new WarningAccordionList(_serverService, _settingService, regionKey, urlsDict[regionKey]));
            }

            HasWarnings = WarningAccordionList.Count > 0;
        }
    }
}
