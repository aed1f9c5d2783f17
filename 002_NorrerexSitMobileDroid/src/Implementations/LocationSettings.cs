/*
 * Asks the platform whether the device settings satisfy a high-accuracy location request. When
 * they do not, the failure goes to StartLocationUpdatesOnFailureListener, which can show the
 * system dialog for turning location on. The check runs asynchronously and only a failure listener
 * is attached, so nothing happens when the settings already fit.
 */
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Plugin.CurrentActivity;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    public class LocationSettings : ILocationSettings
    {
        public LocationSettings()
        {
        }

        public void DisplayLocationSettingsRequest()
        {
            GoogleApiClient googleApiClient = new GoogleApiClient.Builder(CrossCurrentActivity.Current.AppContext)
                .AddApi(LocationServices.API).Build();
            googleApiClient.Connect();

            LocationRequest locationRequest = LocationRequest.Create();
            locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
            // Intervals are in milliseconds: an update every 10 s, and never faster than one every
            // 5 s.
            locationRequest.SetInterval(10000);
            locationRequest.SetFastestInterval(5000);
            LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder().AddLocationRequest(locationRequest);
            builder.SetAlwaysShow(true);

            var settingsClient = LocationServices.GetSettingsClient(CrossCurrentActivity.Current.Activity);

            // The listener is registered against the current activity, so it is tied to that
            // activity's lifecycle and any resolution dialog starts from it.
            settingsClient.CheckLocationSettings(builder.Build()).AddOnFailureListener(CrossCurrentActivity.Current.Activity, new StartLocationUpdatesOnFailureListener { Activity = CrossCurrentActivity.Current.Activity });
            // The settings client does the check; the client connected above is not kept.
            googleApiClient.Disconnect();
        }
    }
}
