/*
 * Forwards a received broadcast's notification id and type extras through MessagingCenter under
 * the BroadcastNotification key, as a two-element string array in that order; an intent without
 * extras sends nothing.
 */
using Android.App;
using Android.Content;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [IntentFilter(new[] { Intent.ActionProviderChanged })]
    public class NotificationReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null && intent.Extras != null)
                MessagingCenter.Send(new[] { intent.Extras.GetString(ConstantesMobile.IdNotificationKey), intent.Extras.GetString(ConstantesMobile.TypeNotificationKey) }, ConstantesMobile.BroadcastNotification);
        }
    }
}
