/*
 * Holds fixed strings for the Android notification channel id and name, and the platform tag.
 */
namespace Norrerex.Sit.Mobile.Droid.Configs
{
    public static class Constantes
    {
        public const string NotificationChannelId = "my_notification_channel";
        public const string NotificationChannelName = "FCM Notifications";
        public const string NotificationOS = "android";
    }
}
