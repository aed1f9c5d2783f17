/*
 * Builds one accordion section for a region. It holds the region's warning URLs and starts open
 * when the region equals the saved selected warning region. Inflate fetches XAML strings for those
 * URLs through the server service and queues one WarningView per result, in the order the response
 * returns them. An empty URL list yields a single empty-list view, and a null result yields a
 * server-error view. Without a call to ClearViews first, a second Inflate appends to the views
 * already queued.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Norrerex.Sit.Mobile.Controls.Warnings;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.Detail;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.ViewModels.Warnings
{
    public class WarningAccordionList
    {
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private bool _isOpen;

        public WarningAccordionList(
            IServerService serverService,
            ISettingService settingService,
            string region,
            IEnumerable<string> warningUrls)
        {
            _serverService = serverService;
            _settingService = settingService;
            Region = region;
            WarningUrls = warningUrls;
            WarningViews = new ConcurrentQueue<WarningView>();

            // The null check stops a null region from counting as a match when no region has been
            // selected.
            if (_settingService.SelectedWarningRegion != null && region == _settingService.SelectedWarningRegion)
            {
                IsOpen = true;
            }
        }

        public string Region { get; }

        public IEnumerable<string> WarningUrls { get; }

        public ConcurrentQueue<WarningView> WarningViews { get; private set; }

        public bool IsOpen
        {
            get => _isOpen;
            set
            {
                _isOpen = value;
            }
        }

        public async Task Inflate()
        {
            // Even with no URLs, one placeholder view is queued, so the section shows an empty
            // list rather than nothing.
            if (WarningUrls.Count() == 0)
            {
                WarningViews.Enqueue(new WarningView(new ContentView()
                    {Content = new EmptyList()}));
                return;
            }

            var response = await _serverService.Get<string>(WarningUrls, false, false);

            // Every view built in this call shares this one DetailViewModel as its binding
            // context.
            var viewModel = new DetailViewModel();

            response.Data.ForEach(xaml =>
            {
                if (xaml != null)
                {
                    // The fetched string is parsed as XAML at runtime, so it must hold markup that
                    // a ContentView can load.
                    var contentView = new ContentView().LoadFromXaml(xaml);
                    contentView.BindingContext = viewModel;
                    var view = new WarningView(contentView);

                    WarningViews.Enqueue(view);
                }
                else
                {
                    // A view of its own for each failed entry: a view shows under one parent only.
                    var errorView = new WarningView(new ContentView()
                        {Content = new ServerError()});
                    WarningViews.Enqueue(errorView);
                }
            });
        }

        public void ClearViews()
        {
            // This swaps in a new queue rather than draining the old one, so anything still
            // holding the old queue keeps its views.
            WarningViews = new ConcurrentQueue<WarningView>();
        }
    }
}
