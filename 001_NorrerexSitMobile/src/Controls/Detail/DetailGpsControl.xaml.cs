/*
 * An image button that, once given coordinates, moves the map service to them, records an
 * analytics event carrying the destination as JSON, closes the notification modal and pops
 * navigation back to the root page. Latitude and Longitude are bindable strings, and their change
 * handler only makes the button visible. Parsing waits until the tap. The services are resolved
 * from the container at construction, and the command runs the click logic asynchronously.
 */
using FontAwesome;
using Microsoft.AppCenter.Analytics;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Modals.Notification;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailGpsControl : ImageButton
    {
        /// <summary>
        /// Both coordinate properties share one change handler and default to an empty string,
        /// which fails to parse on tap.
        /// </summary>
        public static readonly BindableProperty LatitudeProperty = BindableProperty.Create(nameof(Latitude), typeof(string), typeof(DetailGpsControl),
                defaultValue: string.Empty, propertyChanged: OnLatLongChanged, defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty LongitudeProperty = BindableProperty.Create(nameof(Longitude), typeof(string), typeof(DetailGpsControl),
                defaultValue: string.Empty, propertyChanged: OnLatLongChanged, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Replaced on every tap that parses both coordinates; the same object goes to the map
        /// service and into the analytics payload.
        /// </summary>
        private Destination _destination;
        private IMapService _mapService;

        private IModalService _modalService;

        private INavigationService _navigationService;

        public DetailGpsControl()
        {
            InitializeComponent();

            // Resolved once per instance, so these services must be registered before the control
            // is created from XAML.
            _mapService = Container.Resolve<IMapService>();
            _navigationService = Container.Resolve<INavigationService>();
            _modalService = Container.Resolve<IModalService>();

            // Exceptions from OnClicked escape through this async lambda rather than returning to
            // the caller.
            Command = new Command(async () =>
            {
                await OnClicked();
            });
        }

        public string Latitude
        {
            get { return (string)GetValue(LatitudeProperty); }
            set { SetValue(LatitudeProperty, value); }
        }

        public string Longitude
        {
            get { return (string)GetValue(LongitudeProperty); }
            set { SetValue(LongitudeProperty, value); }
        }

        private static void OnLatLongChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = (DetailGpsControl)bindable;
            // Any change makes the button visible, even a change back to empty; nothing in this
            // class sets it hidden again.
            control.IsVisible = true;
        }

        private async Task OnClicked()
        {
            // Both coordinates are parsed with the invariant culture, so the bound strings must
            // use '.' as the decimal separator, e.g. "45.5". The button is visible once either
            // coordinate changes, so a tap can arrive with the other still empty: it does nothing.
            if (!Double.TryParse(Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                || !Double.TryParse(Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                return;

            // Zoom is fixed at 2 for every tap; for example, "45.5" and "-73.6" yield Lat 45.5,
            // Long -73.6, Zoom 2.
            _destination = new Destination
            {
                Lat = latitude,
                Long = longitude,
                Zoom = 2
            };

            _mapService.MoveToDestination(_destination);

            Analytics.TrackEvent(EventsConstantes.KeyDestinationWarningsClicked, new Dictionary<string, string>
                 {
                    { EventsConstantes.JsonValue, JsonConvert.SerializeObject(_destination)}
                 });

            // The returned task is not awaited, so popping to the root begins while the modal
            // removal may still be in progress.
            _modalService.RemoveModalAsync(typeof(NotificationModal), false);
            await _navigationService.PopToRootAsync();
        }
    }
}
