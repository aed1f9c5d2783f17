/*
 * Reacts to a failed location settings check. When the failure says the user can resolve it, it
 * starts the system resolution dialog on Activity with request code REQUESTCHECKSETTINGS (1), so
 * the activity's result callback receives that code. Activity must be set before a failure
 * arrives.
 */
using Android.App;
using Android.Gms.Common.Apis;
using Android.Gms.Tasks;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    public class StartLocationUpdatesOnFailureListener : Java.Lang.Object, IOnFailureListener
    {
        public const int REQUESTCHECKSETTINGS = 1;
        public Activity Activity { get; set; }
        
        public void OnFailure(Java.Lang.Exception e)
        {
            if (((ApiException)e).StatusCode == CommonStatusCodes.ResolutionRequired)
            {
                try
                {
                    ((ResolvableApiException)e).StartResolutionForResult(Activity, REQUESTCHECKSETTINGS);
                }
                catch
                {
                    // Ignore the error.
                }
            }
        }
    }
}
