/*
 * Holds the app's shared constants: API route builders, navigation route names, cultures, colors,
 * timeouts and the default filter categories. Most route properties are computed on each read from
 * Language, which comes from the current resource culture. Changing that culture therefore changes
 * every route built afterwards without restarting. The API paths are relative, with no leading
 * slash, so callers must join them onto a server base address.
 */
using System.Collections.Generic;
using System.Globalization;
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using Xamarin.Essentials;
using Xamarin.Forms;
using CommunConstantes = Norrerex.Sit.Mobile.Commun.Constantes;

namespace Norrerex.Sit.Mobile.Configs
{
    public class Constantes
    {
        /// <summary>
        /// Each read calls MobileUrlStructurator; with culture fr this gives
        /// "fr/api/v4/mobile/Carte".
        /// </summary>
        public static string ApiRouteCarte => MobileUrlStructurator("Carte");

        public static string ApiRouteConditionsRoutieres => MobileUrlStructurator("ConditionsRoutieres");

        public static string ApiRouteCopyright => MobileUrlStructurator("Copyright");

        public static string ApiRouteCouleursChaussee => MobileUrlStructurator("CouleursChaussee");

        public static string ApiRouteCurrentAd => MobileUrlStructurator("CurrentAd");

        public static string ApiRouteDetailAvertissementsEnVigueur => MobileUrlStructurator("DetailAvertissementsEnVigueur");

        public static string ApiRouteEvenements => MobileUrlStructurator("Evenements");

        public static string ApiRouteFaq => MobileUrlStructurator("Faq");

        public static string ApiRouteLegend => MobileUrlStructurator("Legend");

        public static string ApiRouteLignes => MobileUrlStructurator("Lignes");

        /// <summary>
        /// The route segment "MessagesMobiles" differs from the property name.
        /// </summary>
        public static string ApiRouteMessages => MobileUrlStructurator("MessagesMobiles");

        public static string ApiRouteMunicipalites => MobileUrlStructurator("Municipalites");

        public static string ApiRoutePictos => MobileUrlStructurator("Pictos");

        public static string ApiRoutePrivacy => MobileUrlStructurator("Privacy");

        public static string ApiRouteRefreshablePictos => MobileUrlStructurator("RefreshablePictos");

        public static string ApiRouteRegions => MobileUrlStructurator("Regions");

        /// <summary>
        /// The segment is "RegionsRoutes", not the property name.
        /// </summary>
        public static string ApiRouteRegionsEtRoutes => MobileUrlStructurator("RegionsRoutes");

        public static string ApiRouteStaticPictos => MobileUrlStructurator("StaticPictos");

        public static string ApiRouteTermeGeneral => MobileUrlStructurator("TermeGeneral");

        public static string ApiRouteThemes => MobileUrlStructurator("Themes");

        public static string ApiRouteUserGuide => MobileUrlStructurator("UserGuide");

        public static string AtLeastOneRouteChecked => "checked";

        public static string AtLeastOneRouteEnabled => "NotificationInfo";

        public static string CameraDetailRoute => "CameraDetail";

        /// <summary>
        /// Child routes are built on MapRoute, so this reads "Map/Contact".
        /// </summary>
        public static string ContactUsRoute => MapRoute + "/Contact";

        public static string EmptyImage => "empty";

        /// <summary>
        /// TwoLetterISOLanguageName gives, for example, "en" for en-CA and "fr" for fr-CA.
        /// </summary>
        public static string Language => AppResources.Culture.TwoLetterISOLanguageName;

        public static double NotificationSnackBarModalDuration = 30000;

        public static string SettingsRoute => MapRoute + "/Settings";

        public static string AboutRoute => MapRoute + "/About";

        public static string MapRoute => "Map";

        public static string MustAtLeastOneRoute => "NotificationWarning";

        public static string NotifRoute => MapRoute + "/Notifications";

        /// <summary>
        /// The value is the property's own name as a string, here "PageBackgroundColor".
        /// </summary>
        public static string PageBackgroundColor => nameof(PageBackgroundColor);

        public static string PrimaryTextColor => nameof(PrimaryTextColor);

        public static string RouteNationale => nameof(RouteNationale);

        public static string SecondaryTextColor => nameof(SecondaryTextColor);

        /// <summary>
        /// GetCultureInfo returns a cached, read-only instance, so repeated reads do not build new
        /// cultures.
        /// </summary>
        public static CultureInfo EnglishCultureInfo => CultureInfo.GetCultureInfo("en-CA");

        public static CultureInfo FrenchCultureInfo => CultureInfo.GetCultureInfo("fr-CA");

        /// <summary>
        /// English is chosen only when the current culture equals en-CA; any other culture,
        /// including "en-US", falls back to fr-CA.
        /// </summary>
        public static CultureInfo DefaultCulture => CultureInfo.CurrentCulture.Equals(EnglishCultureInfo) ? EnglishCultureInfo : FrenchCultureInfo;

        public static Color ActiveColor { get; } = Color.SteelBlue;

        public static int BitmapTimeout { get; } = 10;

        /// <summary>
        /// A single empty dictionary is shared by every caller, so entries added through it are
        /// seen app-wide.
        /// </summary>
        public static IDictionary<int, List<int>> DefaultEnabledNotifications { get; } = new Dictionary<int, List<int>>
        {
        };

        /// <summary>
        /// Created once in the static initializer, this one instance is returned on every read.
        /// </summary>
        public static NotificationsModel DefaultNotificationsModel { get; } = new NotificationsModel();

        public static int DownloadTimeout { get; } = 5;

        public const int DaysBeforeAd = 3;

        public static int GpsTimeout { get; } = 5;

        public static Color InactiveColor { get; } = Color.Gainsboro;

        public static string LinkIcon { get; } = "launch";

        public static int RetryTime { get; } = 2000;

        /// <summary>
        /// These are the category values taken from the shared Commun constants. The list is
        /// created once and shared.
        /// </summary>
        public static List<string> SavedFilters { get; } = new List<string>
        {
            CommunConstantes.TraversierConstantes.Categorie,
            CommunConstantes.PointPeageConstantes.Categorie,
            CommunConstantes.EvenementConstantes.Categorie,
            CommunConstantes.CamionnageInterdictionConstantes.Categorie,
            CommunConstantes.ChantierMajeurConstantes.Categorie,
        };

        public static int SnackBarDuration { get; } = 3000;

        public static Color TextColor { get; } = Color.Gray;

        public static int TimeBeforeMessage { get; } = 6000;

        public static Location TroisRivieres { get; } = new Location(46.343, -72.5421);

        public const string Enveloppe = "Enveloppe";

        public const string GpsIconActivated = "Positionnement";

        public const string GpsIconDesactivated = "PositionnementDesactivated";

        public const string BroadcastReceiver = "BroadcastReceiver";

        public const string EnvironmentProd = "Prod";

        public const string GridTemplateFavorites = "gridTemplateFavorite";
        public const string ListTemplateFavorites = "listTemplateFavorite";
        public const string SavedCategories = "SavedCategories";

        /// <summary>
        /// This is the manifest resource name the Config constructor opens. It must match the
        /// embedded file's namespace-qualified path, or the resource will not be found.
        /// </summary>
        public const string EnvironmentConfigPath = "Norrerex.Sit.Mobile.Assets.environmentConfig.json";

        public const string AppJson = "application/json";

        public const string GZip = "gzip";

        public const string RegisterNotificationUrl = "RegisterDeviceNotification.ashx";

        /// <summary>
        /// The only route on API version v1. With version "1.2" and os "ios" under fr, the result
        /// is "fr/api/v1/mobileversion/AppConfig?version=1.2&amp;os=ios", with both values
        /// concatenated as given.
        /// </summary>
        public static string AppConfigUrlStructurator(string version, string os) =>
            Language + $"/api/{_apiMobileVersion}/mobileversion/AppConfig?version=" + version + "&os=" + os;

        /// <summary>
        /// A navigation route rather than an API path, for example "CameraDetail?url=" followed by
        /// the url unchanged.
        /// </summary>
        public static string DetailCameraUrlStructurator(string url) => $"{CameraDetailRoute}?url={url}";

        /// <summary>
        /// Route "x" under fr becomes "fr/mobile/Detail/x".
        /// </summary>
        public static string DetailUrlStructurator(string route) => Language + "/mobile/Detail/" + route;

        /// <summary>
        /// Unlike the API routes it has no language prefix: route "abc" becomes
        /// "Mobile/Images/carte/abc.png".
        /// </summary>
        public static string ImageUrlStructurator(string route) => "Mobile/Images/carte/" + route + ".png";

        /// <summary>
        /// The id is passed unchanged, as in "fr/api/v4/mobile/CameraUrls?id=7".
        /// </summary>
        public static string MobileCameraUrlStructurator(string id) =>
            Language + $"/api/{_apiVersion}/mobile/CameraUrls?id={id}";

        private static string _apiMobileVersion { get; } = "v1";

        private static string _apiVersion { get; } = "v4";

        /// <summary>
        /// The shared builder behind every ApiRoute property, always on version v4.
        /// </summary>
        private static string MobileUrlStructurator(string route) => Language + $"/api/{_apiVersion}/mobile/" + route;
    }
}
