/*
 * Holds static string keys shared across the app, plus three fixed integer counts. The nameof
 * entries return their own property name, so ContactUs returns "ContactUs". The Key entries return
 * literals that can differ from the property name; KeyMapButton, for example, returns
 * "MapButtonClicked". Every member is an expression-bodied getter, so each read returns the same
 * value.
 */
namespace Norrerex.Sit.Mobile.Configs
{
    public class EventsConstantes
    {
        public static string ContactUs => nameof(ContactUs);

        public static string Id => nameof(Id);

        public static string JsonValue => nameof(JsonValue);

        /// <summary>
        /// Unlike the nameof entries above, renaming these properties leaves their values
        /// unchanged, so code that matches on the strings keeps working.
        /// </summary>
        public static string KeyReleaseLater => "ReleaseLater";

        public static string KeyReleaseOpenStore => "ReleaseOpenStore";

        public static string KeyEmptyCache => "EmptyCache";

        public static string KeyAdClicked => "AdClicked";

        public static string KeyAdClosed => "AdClosed";

        public static string KeyDestinationClicked => "DestinationClicked";

        public static string KeyDestinationWarningsClicked => "DestinationWarningsClicked";

        public static string KeyFlyoutClicked => "FlyoutClicked";

        public static string KeyMapButton => "MapButtonClicked";

        public static string KeyNotificationModal => "NotificationModalAppear";

        public static string KeyNotificationOpened => "NotificationOpened";

        public static string KeyPinClicked => "PinClicked";

        public static string KeyPolylineClicked => "PolylineClicked";

        public static string KeySaveCurrentNotificationProfile => "SaveCurrentNotificationProfile";

        public static string KeyCurrentNotificationProfile => "CurrentNotificationProfile";

        public static string KeyOldNotificationProfile => "OldNotificationProfile";

        public static string OpenPdf => nameof(OpenPdf);

        public static string WebSite => nameof(WebSite);

        public static int FiltersPerProperty => 3;

        public static int CamerasPerProperty => 20;

        public static int RoadsPerProperty => 30;
    }
}
