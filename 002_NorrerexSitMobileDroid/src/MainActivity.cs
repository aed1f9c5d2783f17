/*
 * Starts the Android app and connects the shared Xamarin.Forms code to the platform. OnCreate
 * initialises each plugin and Forms, creates the notification channel, loads the App, then listens
 * for location provider changes. Notification extras reach the shared code through
 * MessagingCenter, both from the launch intent and from intents delivered later to the running
 * activity. Permission results and the back button are passed on to the plugins that need them.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Controls.Maps;
using Norrerex.Sit.Mobile.Controls.Video;
using Norrerex.Sit.Mobile.Droid.Implementations;
using Norrerex.Sit.Mobile.Droid.Renderer;
using Norrerex.Sit.Mobile.Renderers;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Dependency(typeof(LatestVersion))]
[assembly: Dependency(typeof(LocationSettings))]
[assembly: Dependency(typeof(OpenSetting))]
[assembly: Dependency(typeof(ReceivedNotificationService))]
[assembly: ExportRenderer(typeof(DetailPageContainer), typeof(CustomDetailPageContainer))]
[assembly: ExportRenderer(typeof(CustomPicker), typeof(CustomPickerRenderer))]
[assembly: ExportRenderer(typeof(CustomTableView), typeof(CustomTableViewRenderer))]
[assembly: ExportRenderer(typeof(ExtendedWebView), typeof(ExtendedWebViewRenderer))]
[assembly: ExportRenderer(typeof(VideoPlayer), typeof(VideoPlayerRenderer))]

namespace Norrerex.Sit.Mobile.Droid
{
    /// <summary>
    /// Listed configuration changes such as rotation do not recreate the activity, and SingleTop
    /// sends a new intent to this instance through OnNewIntent instead of starting another one.
    /// </summary>
    [Activity(MainLauncher = true, Exported = true, Theme = "@style/MainTheme", LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Rg.Plugins.Popup.Popup.Init(this);
            Forms.Init(this, savedInstanceState);
            Xamarin.FormsGoogleMaps.Init(this, savedInstanceState);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            XamEffects.Droid.Effects.Init();
            CreateNotificationChannel();
            LoadApplication(new App());

            // GpsReceiver is called on each LocationManager.ProvidersChangedAction broadcast.
            RegisterReceiver(new GpsReceiver(), new IntentFilter(LocationManager.ProvidersChangedAction));
            // Runs after LoadApplication, so the App exists when a launch intent's notification is
            // forwarded.
            SendNotification(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // An intent that reaches the running activity is forwarded the same way as the launch
            // intent.
            SendNotification(intent);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Both Xamarin.Essentials and Plugin.Permissions get each result, so requests made
            // through either one complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // An open popup gets the back press first; base.OnBackPressed is passed as the action
            // to run otherwise.
            Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }

        private void CreateNotificationChannel()
        {
            // Notification channels exist only from Android 8.0 (API 26), so older versions skip
            // this.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                return;

            var notificationManager = (NotificationManager)GetSystemService(NotificationService);

            notificationManager.CreateNotificationChannel(new NotificationChannel(Configs.Constantes.NotificationChannelId, Configs.Constantes.NotificationChannelName, NotificationImportance.Default));
        }

        private void SendNotification(Intent intent)
        {
            // Nothing is sent unless the id key is present; the message is a two-item array of id
            // and type, and the type is null when its key is missing.
            if (intent?.Extras != null && intent.Extras.ContainsKey(ConstantesMobile.IdNotificationKey))
                MessagingCenter.Send(this, ConstantesMobile.BroadcastNotification, new[] { intent.Extras.GetString(ConstantesMobile.IdNotificationKey), intent.Extras.GetString(ConstantesMobile.TypeNotificationKey) });
        }
    }
}
