/*
 * Opens the device's main Settings screen from a worker thread and reports true once the start
 * request is made. NewTask is required because the activity is started from the application
 * context, not from an activity.
 */
using Android.Content;
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.Threading.Tasks;
using Plugin.CurrentActivity;

namespace Norrerex.Sit.Mobile.Droid.Implementations
{
    public class OpenSetting: IOpenSetting
    {
        public async Task<bool> OpenPhoneSetting()
        {
            return await Task.Run(() => 
            {
                var intent = new Intent(Android.Provider.Settings.ActionSettings);
                intent.AddFlags(ActivityFlags.NewTask);
                CrossCurrentActivity.Current.AppContext.StartActivity(intent);
                return true;
            });
        }
    }
}
