/*
 * Builds the app's Autofac container the first time anything asks for it, and registers the Shell
 * navigation routes at the same moment. Resolve checks the static IContainer. When it is null,
 * Register fills a ContainerBuilder with services, view models, plugin singletons and platform
 * services from the Xamarin.Forms DependencyService, builds it and stores it. RegisterViews then
 * maps route names to page types. Later calls resolve straight from the stored container, and
 * because most registrations are singletons, a resolved service or view model keeps its state for
 * the container's lifetime.
 */
using Autofac;
using MonkeyCache;
using MonkeyCache.FileStore;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Helpers;
using Norrerex.Sit.Mobile.Modals;
using Norrerex.Sit.Mobile.Modals.Advertisement;
using Norrerex.Sit.Mobile.Modals.Notification;
using Norrerex.Sit.Mobile.Modals.NotificationSnackBar;
using Norrerex.Sit.Mobile.Modals.NoGpsSetting;
using Norrerex.Sit.Mobile.Modals.NoInternet;
using Norrerex.Sit.Mobile.Modals.Release;
using Norrerex.Sit.Mobile.Modals.TermCondition;
using Norrerex.Sit.Mobile.Services.Implementations;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.About;
using Norrerex.Sit.Mobile.ViewModels.Destinations;
using Norrerex.Sit.Mobile.ViewModels.Detail;
using Norrerex.Sit.Mobile.ViewModels.Favorites;
using Norrerex.Sit.Mobile.ViewModels.FilterTheme;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Norrerex.Sit.Mobile.ViewModels.Map;
using Norrerex.Sit.Mobile.ViewModels.Messages;
using Norrerex.Sit.Mobile.ViewModels.Notifications;
using Norrerex.Sit.Mobile.ViewModels.Settings;
using Norrerex.Sit.Mobile.ViewModels.Warnings;
using Norrerex.Sit.Mobile.Views.About;
using Norrerex.Sit.Mobile.Views.Destinations;
using Norrerex.Sit.Mobile.Views.Favorites;
using Norrerex.Sit.Mobile.Views.FilterTheme;
using Norrerex.Sit.Mobile.Views.Messages;
using Norrerex.Sit.Mobile.Views.Notifications;
using Norrerex.Sit.Mobile.Views.Settings;
using Norrerex.Sit.Mobile.Views.Warnings;
using Plugin.Permissions;
using Plugin.Settings;
using Rg.Plugins.Popup.Services;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Xamarin.Forms.Routing;

namespace Norrerex.Sit.Mobile.Autofac
{
    [ExcludeFromCodeCoverage]
    public class Container
    {
        /// <summary>
        /// The public setter lets code outside this class assign a container; if one is set before
        /// the first Resolve, neither Register nor RegisterViews runs, so the routes below are not
        /// registered by this class.
        /// </summary>
        public static IContainer IContainer { get; set; }

        /// <summary>
        /// On the first call, for example Resolve&lt;MapViewModel&gt;() while IContainer is null,
        /// this runs Register, then RegisterViews, then resolves from the new container; every
        /// later call goes straight to IContainer.Resolve, and Autofac throws for a type that was
        /// never registered.
        /// </summary>
        public static T Resolve<T>()
        {
            if (IContainer == null)
            {
                Register();
                RegisterViews();
            }

            return IContainer.Resolve<T>();
        }

        private static void Register()
        {
            ContainerBuilder builder = new ContainerBuilder();

            // MonkeyCache needs its application id set before Barrel.Current is used, which
            // happens in the IBarrel registration further down.
            Barrel.ApplicationId = AppInfo.PackageName;

            builder.RegisterType<TermConditionModalViewModel>().SingleInstance();
            // Each service is exposed only under its interface, so consumers must request
            // IPermissionService and the like; SingleInstance makes every consumer share one
            // object.
            builder.RegisterType<PermissionService>().As<IPermissionService>().SingleInstance();
            builder.RegisterType<MapService>().As<IMapService>().SingleInstance();
            builder.RegisterType<Config>().As<IConfig>().SingleInstance();
            builder.RegisterType<ServerService>().As<IServerService>().SingleInstance();
            builder.RegisterType<Geolocalisation>().As<IGeolocalisation>().SingleInstance();
            builder.RegisterType<SettingService>().As<ISettingService>().SingleInstance();
            builder.RegisterType<NavigationService>().As<INavigationService>().SingleInstance();
            builder.RegisterType<XamarinEssentials>().As<IXamarinEssentials>().SingleInstance();
            builder.RegisterType<NotificationSettingService>().As<INotificationSettingService>().SingleInstance();
            builder.RegisterType<NotificationService>().As<INotificationService>().SingleInstance();
            builder.RegisterType<ModalService>().As<IModalService>().SingleInstance();
            builder.RegisterType<LanguageService>().As<ILanguageService>().SingleInstance();
            builder.RegisterType<ThemeHelper>().As<IThemeHelper>().SingleInstance();

            // No lifetime is given, so Autofac's default applies and each resolution creates a new
            // instance, unlike the singleton snack bar view model on the next line.
            builder.RegisterType<NotificationModalViewModel>();
            builder.RegisterType<NotificationSnackBarModalViewModel>().SingleInstance();

            // Favorites
            builder.RegisterType<FavoritesViewModel>().SingleInstance();

            // Flyout
            builder.RegisterType<FlyoutViewModel>().SingleInstance();

            // About
            builder.RegisterType<AboutViewModel>().SingleInstance();

            // Map
            builder.RegisterType<MapViewModel>().SingleInstance();

            // FilterTheme
            builder.RegisterType<FilterThemeViewModel>().SingleInstance();

            // Details
            builder.RegisterType<DetailViewModel>().SingleInstance();

            // Warnings
            builder.RegisterType<WarningsViewModel>().InstancePerDependency();

            // ReleaseModalViewModel
            builder.RegisterType<ReleaseModalViewModel>().SingleInstance();

            // Messages
            builder.RegisterType<MessagesViewModel>().SingleInstance();

            // Notifications
            builder.RegisterType<NotificationsViewModel>().SingleInstance();
            // Its page is registered under the "RegionsRoutes" route in RegisterViews.
            builder.RegisterType<RegionsRoutesViewModel>().SingleInstance();

            // CameraDetailViewModel
            builder.RegisterType<CameraDetailViewModel>().SingleInstance();

            // No Internet
            builder.RegisterType<NoInternetModalViewModel>().SingleInstance();

            // NoGpsSettingModalViewModel
            builder.RegisterType<NoGpsSettingModalViewModel>().SingleInstance();

            // Destinations
            builder.RegisterType<DestinationsViewModel>().SingleInstance();

            // Advertisement
            builder.RegisterType<AdvertisementModalViewModel>().SingleInstance();

            // Settings
            builder.RegisterType<SettingsViewModel>().SingleInstance();

            // Plugin
            builder.RegisterInstance(PopupNavigation.Instance).As<Rg.Plugins.Popup.Contracts.IPopupNavigation>().SingleInstance();
            // The plugin and cache objects are captured as they are when Register runs, and the
            // container hands out those same objects rather than reading Current again.
            builder.RegisterInstance(CrossPermissions.Current).As<Plugin.Permissions.Abstractions.IPermissions>().SingleInstance();
            builder.RegisterInstance(CrossSettings.Current).As<Plugin.Settings.Abstractions.ISettings>().SingleInstance();
            builder.RegisterInstance(Barrel.Current).As<IBarrel>().SingleInstance();

            // Services
            builder.RegisterInstance(DependencyService.Get<ILocationSettings>()).SingleInstance();
            // Platform implementations are fetched from the DependencyService at build time, so
            // they must already be registered there before the first Resolve.
            builder.RegisterInstance(DependencyService.Get<IOpenSetting>()).SingleInstance();
            builder.RegisterInstance(DependencyService.Get<IReceivedNotificationService>()).SingleInstance();
            builder.RegisterInstance(DependencyService.Get<ILatestVersion>()).As<ILatestVersion>().SingleInstance();

            // Localisation service
            builder.RegisterType<LocalisationService>().As<ILocalisationService>().SingleInstance();

            // Storing the built container is what makes the null check in Resolve skip
            // registration on later calls.
            IContainer = builder.Build();
        }

        /// <summary>
        /// Maps Shell route names to page types so that navigating by a route string can create
        /// these pages; each literal must match the string used when navigating.
        /// </summary>
        private static void RegisterViews()
        {
            // CameraDetail
            RegisterRoute(Constantes.CameraDetailRoute, typeof(CameraDetail));
            RegisterRoute("About", typeof(About));
            RegisterRoute("FilterTheme", typeof(FilterTheme));
            RegisterRoute("Warnings", typeof(Warnings));
            RegisterRoute("Messages", typeof(Messages));
            RegisterRoute("Notifications", typeof(Notifications));
            RegisterRoute("RegionsRoutes", typeof(RegionsRoutes));
            RegisterRoute("Favorites", typeof(Favorites));
            RegisterRoute("Destinations", typeof(Destinations));
            RegisterRoute("Settings", typeof(Settings));
        }
    }
}
