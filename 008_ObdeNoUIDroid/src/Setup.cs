using System;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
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
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();

            Mvx.LazyConstructAndRegisterSingleton<INMDeviceInfoService, DroidDeviceInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<INMReachabilityService, DroidReachabilityService>();
            Mvx.LazyConstructAndRegisterSingleton<INMLocaleService, DroidLocaleService>();
            Mvx.LazyConstructAndRegisterSingleton<INMStringsService, DroidStringsService>();
            Mvx.LazyConstructAndRegisterSingleton<INMUserPreferencesService, DroidUserPreferencesService>();
            Mvx.LazyConstructAndRegisterSingleton<INMSecureUserPreferencesService, DroidSecureUserPreferencesService>();
            Mvx.LazyConstructAndRegisterSingleton<IConfigurationService, DroidConfigurationService>();
            Mvx.LazyConstructAndRegisterSingleton<INMAppInfoService, DroidAppInfoService>();
            Mvx.LazyConstructAndRegisterSingleton<INMDefaultHttpClientFactory, DroidHttpClientFactory>();
            Mvx.LazyConstructAndRegisterSingleton<INMHttpClientPool, NMHttpClientPool>();
            Mvx.LazyConstructAndRegisterSingleton<IOidcBrowserService, DroidOidcBrowserService>();
            Mvx.LazyConstructAndRegisterSingleton<INMAlertService, DroidAlertService>();
            Mvx.LazyConstructAndRegisterSingleton<IFilePickerService, DroidFilePickerService>();
            Mvx.LazyConstructAndRegisterSingleton<INMPermissionService, DroidPermissionService>();
            Mvx.LazyConstructAndRegisterSingleton<INativeImageService, DroidNativeImageService>();
            Mvx.LazyConstructAndRegisterSingleton<INMColorService, DroidColorService>();
            Mvx.LazyConstructAndRegisterSingleton<INMDeviceScreenAutoLockService, DroidDeviceScreenAutoLockService>();
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            registry.RegisterCustomBindingFactory<Action<object>>("Object", action => new ActionTargetBinding(action));
        }
    }
}
