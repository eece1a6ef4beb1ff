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
            string filesDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), ApplicationContext.GetType().Assembly.GetName().Name);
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

namespace MvvmCross.Droid.Views
{
    using System.Collections.Generic;

    /// <summary>
    /// Shows each requested view model on a new activity in front of the others, as the Android
    /// presenter does: the view is the activity of the view assembly named like the view model
    /// without "Model"; a view model with no such view gets a plain activity. As on Android, the
    /// activity is created first and loads its view model in OnCreate, and a screen that is asked
    /// for meanwhile (from the view model's Start, say) opens once that one is in front. Closing
    /// removes the front activity.
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxViewDispatcher
    {
        private readonly Instrumentation _instrumentation;
        private readonly Application _application;
        private readonly Assembly _viewAssembly;
        private readonly Stack<(Activity Activity, IMvxViewModel ViewModel)> _screens = new Stack<(Activity, IMvxViewModel)>();
        private readonly Queue<Action> _pending = new Queue<Action>();
        private bool _busy;

        public MvxAndroidViewPresenter(Instrumentation instrumentation, Application application)
        {
            _instrumentation = instrumentation;
            _application = application;
            _viewAssembly = application.GetType().Assembly;
        }

        public Activity Current { get { lock (_pending) return _screens.Count > 0 ? _screens.Peek().Activity : null; } }

        public bool ShowViewModel(MvxViewModelRequest request) => Run(() => Show(request));

        public bool ChangePresentation(MvxPresentationHint hint) => Run(() => Close(hint));

        /// <summary>The main thread's queue: each change runs after the one before it has finished.</summary>
        private bool Run(Action change)
        {
            lock (_pending)
            {
                _pending.Enqueue(change);
                if (_busy) return true;
                _busy = true;
            }
            while (true)
            {
                Action next;
                lock (_pending)
                {
                    if (_pending.Count == 0) { _busy = false; return true; }
                    next = _pending.Dequeue();
                }
                next();
            }
        }

        /// <summary>As on Android: the front activity pauses, the new one is created, starts and resumes, then the old one stops.</summary>
        private void Show(MvxViewModelRequest request)
        {
            Mvx.TaggedTrace("mvxPresenter", "Showing {0}", request.ViewModelType.Name);
            var viewType = _viewAssembly.GetTypes().FirstOrDefault(t => t.Name == request.ViewModelType.Name.Replace("ViewModel", "View") && typeof(Activity).IsAssignableFrom(t));
            var activity = _instrumentation.NewActivity(viewType ?? typeof(Activity), _application);
            var view = activity as IMvxAndroidView;
            if (view != null) view.Request = request;
            var previous = Current;
            if (previous != null) _instrumentation.CallActivityOnPause(previous);
            _instrumentation.CallActivityOnCreate(activity, null);
            var viewModel = view != null ? view.ViewModel : MvxViewModelLoader.LoadViewModel(request);
            lock (_pending) _screens.Push((activity, viewModel));
            Foreground();
            if (previous != null) _instrumentation.CallActivityOnStop(previous);
        }

        private void Close(MvxPresentationHint hint)
        {
            if (hint is MvxClosePresentationHint close && Current is Activity front && _screens.Peek().ViewModel == close.ViewModelToClose)
            {
                Mvx.TaggedTrace("mvxPresenter", "Closing {0}", close.ViewModelToClose.GetType().Name);
                _instrumentation.CallActivityOnPause(front);
                lock (_pending) _screens.Pop();
                if (Current != null) Foreground();
                _instrumentation.CallActivityOnStop(front);
                _instrumentation.CallActivityOnDestroy(front);
            }
        }

        /// <summary>The user leaves the app: the front activity pauses and stops.</summary>
        public void Background()
        {
            _instrumentation.CallActivityOnPause(Current);
            _instrumentation.CallActivityOnStop(Current);
        }

        /// <summary>The user returns: the front activity starts and resumes again.</summary>
        public void Foreground()
        {
            _instrumentation.CallActivityOnStart(Current);
            _instrumentation.CallActivityOnResume(Current);
        }
    }
}
