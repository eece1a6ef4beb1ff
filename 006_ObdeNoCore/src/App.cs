/*
 * Boots the shared core: Initialize runs the base setup, registers the app's services with the
 * MvvmCross container, clears saved tokens on the very first start, then starts a machine sync.
 * The lifecycle hooks for finished launching and for returning to the foreground each start a
 * machine sync and a symbol sync. The sync methods are async, but their callers do not await them,
 * so each sync runs in the background and catches and logs its own failures. Registration must
 * come first, because the token wipe and both syncs resolve their services from Mvx.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using QuasaDex.Core.Core;

namespace ObdeNo.Core
{
	public class App : NMApp
    {
        /// <summary>
        /// Tag attached to each error the two sync methods log.
        /// </summary>
        const string MvxTraceTag = "App";

		public App()
		{
		}

        /// <summary>
        /// Tells MvvmCross to open RootViewModel as the first view model when the app starts.
        /// </summary>
        protected override IMvxAppStart CreateAppStart()
        {
            return new MvxAppStart<RootViewModel>();
        }

        public override void Initialize()
		{
            base.Initialize();

            // Must run before the token wipe below, which resolves two of the services registered
            // here; resolving an interface that is not yet registered would fail.
            RegisterServices();

            ClearPreviousLoginDataIfNecessary();

            // Get machine list on app start so that they can be available 
            // when the user presses on the QR Code
			SyncMachines();
		}

        protected override void OnAppFinishedLaunching()
        {
            base.OnAppFinishedLaunching();

            // Get machine list on app launch so that they can be available 
            // when the user presses on the QR Code
			SyncMachines();

            // Symbols are synced on launch and on resume but not in Initialize. Like the machine
            // sync above, this task is not awaited, so both requests can be in flight at the same
            // time.
            SyncSymbols();
		}

        protected override void OnAppWillEnterForeground()
        {
            base.OnAppWillEnterForeground();

            // Both syncs are requested again on every return to the foreground.
            SyncMachines();
            SyncSymbols();
        }

        /// <summary>
        /// Maps interfaces to implementations. Every entry except the exception reporter is a lazy
        /// singleton: it is built on its first Resolve and then shared, so its state lasts for the
        /// whole app run. RegisterType gives the exception reporter a new instance on each Resolve.
        /// </summary>
        void RegisterServices()
        {
            // App-specific services are registered here
            Mvx.RegisterType<IExceptionReportingService, ExceptionReportingService>();
            Mvx.LazyConstructAndRegisterSingleton<IBackendUrlProviderService, BackendUrlProviderService>();

            // Symbol services
            Mvx.LazyConstructAndRegisterSingleton<ISymbolsBackendService, SymbolsBackendService>();
            Mvx.LazyConstructAndRegisterSingleton<ISymbolProcessService, SymbolsProcessService>();


            // Preferences services
            Mvx.LazyConstructAndRegisterSingleton<IUserPreferencesService, UserPreferencesService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataContainerService, DataContainerService>();

            // Product groups services
            Mvx.LazyConstructAndRegisterSingleton<IProductGroupsProcessService, Classes.Services.Business_Logic.Implementation.ProductGroupsProcessService>();
            Mvx.LazyConstructAndRegisterSingleton<Classes.Services.Backend.IProductGroupsBackendService, Classes.Services.Backend.Implementations.ProductGroupsBackendService>();

            // Machine services
            Mvx.LazyConstructAndRegisterSingleton<IMachinesProcessService, MachinesProcessService>();
            Mvx.LazyConstructAndRegisterSingleton<IMachineDataService, MachineDataService>();

            // File services
            Mvx.LazyConstructAndRegisterSingleton<IFileService, JsonFileService>();

            // Authorization services
            Mvx.LazyConstructAndRegisterSingleton<IAuthorizationProcessService, AuthorizationProcessService>();
            Mvx.LazyConstructAndRegisterSingleton<IAuthorizationDataService, AuthorizationDataService>();
            Mvx.LazyConstructAndRegisterSingleton<ISecureDataStorageService, SecureDataStorageService>();

            // SymbolInfo Services
			Mvx.LazyConstructAndRegisterSingleton<ISymbolInfoBackendService, SymbolInfoBackendService>();
            Mvx.LazyConstructAndRegisterSingleton<ISymbolInfoProcessService, SymbolInfoProcessService>();

            // Trigger services
            Mvx.LazyConstructAndRegisterSingleton<ITriggerBackendService, TriggerBackendService>();
            Mvx.LazyConstructAndRegisterSingleton<ITriggerProcessService, TriggerProcessService>();

            // Ensure Authorization
            Mvx.LazyConstructAndRegisterSingleton<IEnsureAuthorizationService, EnsureAuthorizationService>();

            // User scenario
			Mvx.LazyConstructAndRegisterSingleton<IUserScenariosBackendService, UserScenariosBackendService>();
			Mvx.LazyConstructAndRegisterSingleton<IUserScenariosProcessService, UserScenariosProcessService>();
            Mvx.LazyConstructAndRegisterSingleton<IUserScenariosDataService, UserScenariosDataService>();

            // UserScenario Helpers
            Mvx.LazyConstructAndRegisterSingleton<IUserScenarioHelperService, UserScenarioHelperService>();

            // User Machines Service
			Mvx.LazyConstructAndRegisterSingleton<IUserMachinesBackendService, UserMachinesBackendService>();

            // AppInfo services
			Mvx.LazyConstructAndRegisterSingleton<IAppInfoBackendService, AppInfoBackendService>();
			Mvx.LazyConstructAndRegisterSingleton<IAppInfoProcessService, AppInfoProcessService>();

            // Damage Report services
			Mvx.LazyConstructAndRegisterSingleton<IDamageReportProcessService, DamageReportProcessService>();
			Mvx.LazyConstructAndRegisterSingleton<IDamageReportBackendService, DamageReportBackendService>();
        }

        /// <summary>
        /// Asks the symbol process service to refresh. Any exception is caught, and only its
        /// message is logged, so a failure never reaches the caller that did not await this task.
        /// </summary>
        async Task SyncSymbols()
        {
            try
            {
                await Mvx.Resolve<ISymbolProcessService>().UpdateSymbols();
            }
            catch (Exception e)
            {
                Mvx.TaggedError(MvxTraceTag, "Unexpectedly failed to provide symbols: " + e.Message);
            }
        }

        /// <summary>
        /// Same pattern as SyncSymbols, for the machine list.
        /// </summary>
        async Task SyncMachines()
        {
            try
            {
                await Mvx.Resolve<IMachinesProcessService>().UpdateMachines();
            }
            catch (Exception e)
            {
                Mvx.TaggedError(MvxTraceTag, "Unexpectedly failed to initialize IMachinesProcessService: " + e.Message);
            }
        }

        /// <summary>
        /// On the first launch only, clears the stored access and refresh tokens, so no login data
        /// already in secure storage is reused. It then sets IsFirstLaunch to false so later starts
        /// skip the wipe. Because the flag is cleared last, a throw while clearing leaves it true,
        /// and the wipe runs again on the next start.
        /// </summary>
        void ClearPreviousLoginDataIfNecessary()
        {
            var userPreferencesService = Mvx.Resolve<IUserPreferencesService>();
            var secureStorageService = Mvx.Resolve<ISecureDataStorageService>();

            if (userPreferencesService.IsFirstLaunch)
            {
                secureStorageService.AccessToken = null;
                secureStorageService.RefreshToken = null;

                userPreferencesService.IsFirstLaunch = false;
            }
        }
    }
}
