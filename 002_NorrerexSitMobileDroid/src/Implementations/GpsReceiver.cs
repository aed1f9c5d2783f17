/*
 * Publishes whether the GPS location provider is enabled, as the string "True" or "False" from
 * bool.ToString, through Xamarin.Forms MessagingCenter under the shared BroadcastReceiver message
 * key. It does this once when the receiver is constructed and again on each provider-changed
 * broadcast.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using MobileConstantes = Norrerex.Sit.Mobile.Configs.Constantes;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [IntentFilter(new[] { Intent.ActionProviderChanged })]
    public class GpsReceiver : BroadcastReceiver
    {
        public GpsReceiver()
        {
            SendGpsProviderStatut();
        }

        public override void OnReceive(Context context, Intent intent)
        {
            SendGpsProviderStatut();
        }

        private void SendGpsProviderStatut()
        {
            MessagingCenter.Send(LocationManager.FromContext(CrossCurrentActivity.Current.AppContext)
                .IsProviderEnabled(LocationManager.GpsProvider).ToString(), MobileConstantes.BroadcastReceiver);
        }
    }
}
