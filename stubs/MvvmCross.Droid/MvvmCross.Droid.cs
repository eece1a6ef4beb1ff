// Stand-in for MvvmCross.Droid: the setup that the app's Setup derives from, the singleton that
// runs it once, and the splash screen activity that starts the first view model.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.File;
using MvvmCross.Plugins.Messenger;

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        protected Context ApplicationContext { get; }

        protected abstract IMvxApplication CreateApp();

        protected virtual void InitializeFirstChance() { }

        protected virtual void InitializeLastChance() { }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry) { }

        /// <summary>
        /// Registers the core and the plugins (messenger, main thread, File plugin on the app's own
        /// folder), then the app's platform part, then creates and initializes the app.
        /// </summary>
        public virtual void Initialize()
        {
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new MvxImmediateMainThreadDispatcher());
            Mvx.RegisterSingleton<IMvxPluginManager>(new MvxPluginManager());
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessenger());
            string filesDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationContext.GetType().Assembly.GetName().Name);
            Mvx.RegisterSingleton<IMvxFileStore>(new MvxFileStore(filesDir));
            InitializeFirstChance();
            var registry = new MvxTargetBindingFactoryRegistry();
            FillTargetFactories(registry);
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            IMvxApplication app = CreateApp();
            Mvx.RegisterSingleton(app);
            app.Initialize();
            InitializeLastChance();
        }
    }

    /// <summary>Creates the app's class named Setup once per process and runs it.</summary>
    public static class MvxAndroidSetupSingleton
    {
        private static MvxAndroidSetup _setup;

        public static void EnsureInitialized(Context applicationContext, Assembly viewAssembly)
        {
            if (_setup != null && Mvx.CanResolve<IMvxApplication>()) return;
            Type setupType = viewAssembly.GetTypes().Single(t => t.Name == "Setup" && typeof(MvxAndroidSetup).IsAssignableFrom(t));
            _setup = (MvxAndroidSetup)Activator.CreateInstance(setupType, applicationContext);
            _setup.Initialize();
        }
    }
}

namespace MvvmCross.Droid.Views
{
    using MvvmCross.Droid.Platform;

    public abstract class MvxSplashScreenActivity : Activity
    {
        protected MvxSplashScreenActivity(int resourceId = 0) { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext, GetType().Assembly);
        }

        /// <summary>The setup finished in OnCreate, so the first view model is shown on resume.</summary>
        protected override void OnResume()
        {
            base.OnResume();
            TriggerFirstNavigate();
        }

        protected virtual void TriggerFirstNavigate() => Mvx.Resolve<IMvxAppStart>().Start();
    }
}
