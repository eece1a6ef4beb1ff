/*
 * Sets up MvvmCross for the Android app: CreateApp supplies the core App, InitializeFirstChance
 * registers the platform services, and FillTargetFactories adds one custom binding. In
 * InitializeFirstChance each plugin loader receives its Android adaption before EnsureLoaded is
 * called on it, and the app's own services are registered after all four loaders. Each
 * registration is a lazy singleton, built on the first Resolve and then shared. Constructors that
 * resolve services themselves, such as the preferences file's lookup of IMvxFileStore, therefore
 * run only when the service is first used.
 */
using System;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using ObdeNo.Core;
using ObdeNo.UI.Droid.Classes.Services;
using QuasaDex.Core.Core;
using QuasaDex.Data.Core.UserPreferences;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Misc.Core.App;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Network.Core.Http;
using QuasaDex.Network.Core.Reachability;
using QuasaDex.Resources.Core.Color;
using QuasaDex.Resources.Core.I18n;
using QuasaDex.Security.Core.SecureStorage;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Creates the core App and registers the platform services that it and its view models
    /// resolve; they must be in place before App.Initialize runs.
    /// </summary>
    public class Setup : MvxAndroidSetup
    {
        /// <summary>
        /// Passes the application context to the base setup unchanged.
        /// </summary>
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            // A new core App is created here.
            return new App();
        }

        /// <summary>
        /// The QuasaDex plugins get their Android adaptions, which register the platform services,
        /// and are loaded; the app's own platform services are registered beside them.
        /// </summary>
        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();

            // The cast requires the registered plugin manager to be the concrete MvxPluginManager,
            // which provides AddPlatformAdaption; any other implementation makes it throw
            // InvalidCastException.
            var pluginManager = (MvxPluginManager)Mvx.Resolve<IMvxPluginManager>();
            pluginManager.AddPlatformAdaption<QuasaDex.Core.PluginLoader>(() =>
            {
                Mvx.LazyConstructAndRegisterSingleton<INMUserPreferencesService, DroidUserPreferencesService>();
                Mvx.LazyConstructAndRegisterSingleton<INMPermissionService, DroidPermissionService>();
            });
            pluginManager.AddPlatformAdaption<QuasaDex.Network.PluginLoader>(() =>
            {
                Mvx.LazyConstructAndRegisterSingleton<INMReachabilityService, DroidReachabilityService>();
                Mvx.LazyConstructAndRegisterSingleton<INMDefaultHttpClientFactory, DroidHttpClientFactory>();
                // The pool is the shared QuasaDex implementation, registered next to the Android
                // client factory.
                Mvx.LazyConstructAndRegisterSingleton<INMHttpClientPool, NMHttpClientPool>();
            });
            pluginManager.AddPlatformAdaption<QuasaDex.Resources.PluginLoader>(() =>
            {
                Mvx.LazyConstructAndRegisterSingleton<INMLocaleService, DroidLocaleService>();
                Mvx.LazyConstructAndRegisterSingleton<INMStringsService, DroidStringsService>();
                Mvx.LazyConstructAndRegisterSingleton<INMColorService, DroidColorService>();
            });
            pluginManager.AddPlatformAdaption<QuasaDex.Security.PluginLoader>(() =>
                Mvx.LazyConstructAndRegisterSingleton<INMSecureUserPreferencesService, DroidSecureUserPreferencesService>());
            // Loading starts only after all four adaptions have been added.
            QuasaDex.Core.PluginLoader.Instance.EnsureLoaded();
            QuasaDex.Network.PluginLoader.Instance.EnsureLoaded();
            QuasaDex.Resources.PluginLoader.Instance.EnsureLoaded();
            QuasaDex.Security.PluginLoader.Instance.EnsureLoaded();

            // These services belong to the app rather than to a QuasaDex plugin, so they are
            // registered directly.
            Mvx.LazyConstructAndRegisterSingleton<INMDeviceInfoService, DroidDeviceInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<INMAppInfoService, DroidAppInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<INMAlertService, DroidAlertService>();
            Mvx.LazyConstructAndRegisterSingleton<IConfigurationService, DroidConfigurationService>();
            Mvx.LazyConstructAndRegisterSingleton<IOidcBrowserService, DroidOidcBrowserService>();
            Mvx.LazyConstructAndRegisterSingleton<IFilePickerService, DroidFilePickerService>();
            Mvx.LazyConstructAndRegisterSingleton<INativeImageService, DroidNativeImageService>();
            Mvx.LazyConstructAndRegisterSingleton<INMDeviceScreenAutoLockService, DroidDeviceScreenAutoLockService>();
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            // Targets of type Action<object> can be bound under the name "Object", and each
            // binding wraps the action in an ActionTargetBinding.
            registry.RegisterCustomBindingFactory<Action<object>>("Object", action => new ActionTargetBinding(action));
        }
    }
}
