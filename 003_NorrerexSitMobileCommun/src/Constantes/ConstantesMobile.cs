/*
 * Shared constants: numeric levels for visibility and ZIndex, default stroke widths, unit
 * suffixes, XAML resource references, notification keys and broadcast indexes.
 */
namespace Norrerex.Sit.Mobile.Commun.Constantes
{
    public class ConstantesMobile
    {
        public const int CalculatedWarningsVisibility = 4;

        public const int CalculatedZoomVisibility = 2;

        public const int DefaultEvenementStartZIndex = 3;

        /// <summary>
        /// Same value as the LineWidth that CouleurMobile's constructors give by default.
        /// </summary>
        public const int DefaultLineStrokeWidth = 5;

        /// <summary>
        /// Starting StrokeWidth of a Ligne made with its empty constructor.
        /// </summary>
        public const int DefaultRoadStartStrokeWidth = 3;

        public const int MaxZoomVisibility = 5;

        /// <summary>
        /// AllOfQuebec and LocalRoadsIdAll both return 99999.
        /// </summary>
        public static int AllOfQuebec => 99999;

        public static string CellImageSection => "CellImages";

        public static string MessageRoute => "Message";

        public static string Celsius => "°C";

        /// <summary>
        /// Strings in {DynamicResource ...} form are XAML markup extensions resolved from the app's
        /// resources when used in markup.
        /// </summary>
        public static string ErreurDetailImage => "{DynamicResource ServerError}";

        public static string ExternalLinkImage => "{DynamicResource External}";

        public static string PdfImage => "{DynamicResource Pdf}";

        public static string KilometersPerHour => "km/h";

        public static string KiloPascale => "kPa";

        public static int LocalRoadsIdAll => 99999;

        public static string MessageNotificationKey => "Message";

        public static string Meters => "m";

        public static string MilliMeters => "mm";

        public static string MilliMetersPerHour => "mm/h";

        /// <summary>
        /// Verbatim string, so the value is a backslash followed by a percent sign.
        /// </summary>
        public static string Percent => @"\%";

        public static string PolylineClickedEventArgs => "PolylineClickedEventArgs";

        public static string IdNotificationKey => "Id";

        public static string TypeNotificationKey => "Type";

        public static string BroadcastNotification => "BroadcastNotification";

        /// <summary>
        /// IdBroadcastKey and TypeBroadcastKey are the ints 0 and 1, unlike the string notification
        /// keys above.
        /// </summary>
        public static int IdBroadcastKey => 0;

        public static int TypeBroadcastKey => 1;
    }
}
