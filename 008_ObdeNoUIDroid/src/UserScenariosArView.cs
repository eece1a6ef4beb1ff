/*
 * Hosts the AR user-scenario screen: an intro image that is swapped for a ScenarioView fragment
 * once the view model enters the AR state. Two bindings drive the lifecycle: the view model's View
 * value starts or stops the fragment, and its ArActivityConfiguration supplies the tracker file
 * and augmentation JSON to load. JSON messages from the AR world come in through
 * OnJSONObjectReceived and are turned into events by a single ArchitectViewDelegate. This activity
 * subscribes to those events only while the fragment is present. Pausing always tears the fragment
 * down, and resuming rebuilds it if the view model is still in the AR state.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Com.Wikitude.Architect;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Platform;
using MvvmCross.Droid.Support.V4;
using Org.Json;
using ObdeNo.Core;

namespace ObdeNo.UI.Droid
{
    [Activity(
        Theme = "@style/Theme.ObdeNo.FullScreen.WithToolbar",
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserScenariosArView : CyleDorArManualActivity<UserScenariosArViewModel>, IArchitectJavaScriptInterfaceListener
    {
        const string MvxTraceTag = "UserScenariosArView";
        protected ArchitectView _architectView;
        /// <summary>
        /// Non-null only between SetupArchitectView and StopArchitectView, which is why callbacks
        /// and back navigation reach it through null-conditional calls.
        /// </summary>
        ScenarioView _scenarioView;
        /// <summary>
        /// One delegate lives for the whole activity and is reused across every setup/stop cycle;
        /// only its event subscriptions come and go.
        /// </summary>
        ArchitectViewDelegate _architectViewDelegate = new ArchitectViewDelegate();
        /// <summary>
        /// Guards against adding the fragment and subscribing the handlers twice, since both the
        /// View binding and OnResume can call SetupArchitectView.
        /// </summary>
        bool _wikitudeScannerAdded;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The flags are set again in OnResume as well, so full-screen mode is restored after
            // the activity returns to the foreground.
            EnterImmersiveMode();

            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            SetContentView(Resource.Layout.view_user_scenarios_ar);
            SetupBindings();
        }

        void EnterImmersiveMode()
        {
            Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutHideNavigation
                    | SystemUiFlags.LayoutFullscreen | SystemUiFlags.HideNavigation | SystemUiFlags.Fullscreen | SystemUiFlags.ImmersiveSticky);
        }

        void SetupBindings()
        {
            var recyclerView = FindViewById<MvxRecyclerView>(Resource.Id.RecleyView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter is created while this activity's binding context is registered, so the
            // adapter can resolve it; the registration is disposed right after.
            using (new MvxBindingContextStackRegistration<IMvxAndroidBindingContext>(this.BindingContext as IMvxAndroidBindingContext))
            {
                recyclerView.Adapter = new ActivityLinkAdapter();
            }

            var set = this.CreateBindingSet<UserScenariosArView, UserScenariosArViewModel>();
            // Maps the view model's View state to fragment lifecycle: Intro does nothing, AR
            // builds the scanner, and Finished tears it down. Values that do not match a case are
            // ignored.
            set.Bind<Action<Object>>(c => { if (c != null) { CurrentView cv = (CurrentView)c; switch (cv) { case CurrentView.Intro: break; case CurrentView.AR: SetupArchitectView(); break; case CurrentView.Finished: StopArchitectView(); break; } } }).For("Object").To(vm => vm.View);
            // A configuration that arrives before the fragment exists is not lost:
            // SetupArchitectView reads ViewModel.ArActivityConfiguration itself once the fragment
            // is added.
            set.Bind<Action<Object>>(c => { if (c != null) { ArActivityConfiguration configuration = c as ArActivityConfiguration; if (_scenarioView != null) { LoadScenarioViewWithTrackerFile(configuration); } } }).For("Object").To(vm => vm.ArActivityConfiguration);
            set.Apply();
        }

        void SetupArchitectView()
        {
            if (_wikitudeScannerAdded)
                return;

            _scenarioView = new ScenarioView();
            FindViewById<ImageView>(Resource.Id.IntroImage).Visibility = ViewStates.Gone;
            FindViewById<FrameLayout>(Resource.Id.WikitudeScannerControllerContainer).Visibility = ViewStates.Visible;
            // CommitNow runs the replacement synchronously, so the fragment is attached before
            // handlers are wired up and the tracker file is loaded below.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.WikitudeScannerControllerContainer, _scenarioView, "ScenarioView").CommitNow();

            AttachWikitudeEventHandlers();
            _wikitudeScannerAdded = true;

            ArActivityConfiguration arActivityConfiguration = ViewModel.ArActivityConfiguration;
            if (arActivityConfiguration != null)
            {
                LoadScenarioViewWithTrackerFile(arActivityConfiguration);
            }
        }

        /// <summary>
        /// Callers must ensure _scenarioView is non-null; both call sites check it or set it just
        /// before.
        /// </summary>
        void LoadScenarioViewWithTrackerFile(ArActivityConfiguration arActivityConfiguration)
        {
            _scenarioView.LoadArchitectureView(arActivityConfiguration.TrackerFilePath, arActivityConfiguration.AugmentationDataJson);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Stops AR before the close command, so the fragment is halted before
                    // navigation moves away.
                    _scenarioView?.StopAR();
                    ViewModel.CloseCommand.Execute();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            _scenarioView?.StopAR();
            ViewModel.CloseCommand.Execute();
        }

        protected override void OnResume()
        {
            base.OnResume();
            EnterImmersiveMode();

            // Only the AR state rebuilds the scanner; Intro and Finished leave the screen as it
            // is.
            if (ViewModel.View == CurrentView.Intro)
            {
                return;
            }
            else if (ViewModel.View == CurrentView.AR)
            {
                SetupArchitectView();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Runs on every pause, so an AR session never survives backgrounding; OnResume
            // recreates it from scratch while View is still AR.
            StopArchitectView();
        }

        void StopArchitectView()
        {
            if (_wikitudeScannerAdded)
            {
                // Commit here is asynchronous, unlike the CommitNow used to add the fragment, so
                // removal completes after this method returns.
                SupportFragmentManager.BeginTransaction().Remove(_scenarioView).Commit();
                DetachWikitudeEventHandlers();
                _scenarioView = null;
                _wikitudeScannerAdded = false;
                _architectView = null;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Removing handlers that are not subscribed is a no-op for C# events, so this is
            // harmless after StopArchitectView has already detached them.
            DetachWikitudeEventHandlers();
        }

        /// <summary>
        /// Callback from the AR world's JavaScript bridge; parsing and event dispatch happen
        /// entirely in the delegate.
        /// </summary>
        public void OnJSONObjectReceived(JSONObject jsonObject)
        {
            _architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(jsonObject);
        }

        void AttachWikitudeEventHandlers()
        {
            _architectViewDelegate.TargetCollectionResourceLoaded += _architectViewDelegate_TargetCollectionResourceLoaded;
            _architectViewDelegate.TargetCollectionResourceLoadingFailed += _architectViewDelegate_TargetCollectionResourceLoadingFailed;
            _architectViewDelegate.ObjectTrackerCreated += _architectViewDelegate_ObjectTrackerCreated;
            _architectViewDelegate.ObjectTrackerCreationFailed += _architectViewDelegate_ObjectTrackerCreationFailed;
            _architectViewDelegate.ObjectDetected += _architectViewDelegate_ObjectDetected;
            _architectViewDelegate.ObjectLost += _architectViewDelegate_ObjectLost;
            _architectViewDelegate.ObjectTrackingFailed += _architectViewDelegate_ObjectTrackingFailed;
        }

        void DetachWikitudeEventHandlers()
        {
            _architectViewDelegate.TargetCollectionResourceLoaded -= _architectViewDelegate_TargetCollectionResourceLoaded;
            _architectViewDelegate.TargetCollectionResourceLoadingFailed -= _architectViewDelegate_TargetCollectionResourceLoadingFailed;
            _architectViewDelegate.ObjectTrackerCreated -= _architectViewDelegate_ObjectTrackerCreated;
            _architectViewDelegate.ObjectTrackerCreationFailed -= _architectViewDelegate_ObjectTrackerCreationFailed;
            _architectViewDelegate.ObjectDetected -= _architectViewDelegate_ObjectDetected;
            _architectViewDelegate.ObjectLost -= _architectViewDelegate_ObjectLost;
            _architectViewDelegate.ObjectTrackingFailed -= _architectViewDelegate_ObjectTrackingFailed;
        }

        void _architectViewDelegate_TargetCollectionResourceLoaded(object sender, TargetCollectionResourceLoadedEventArgs e)
        {
            Mvx.TaggedTrace(MvxTraceTag, "{0} loaded", e.TargetCollectionResourceName);
        }

        void _architectViewDelegate_TargetCollectionResourceLoadingFailed(object sender, TargetCollectionResourceLoadingFailedEventArgs e)
        {
            // The delegate forwards a missing "info" as null, so an empty string is traced
            // instead.
            Mvx.TaggedTrace(MvxTraceTag, e.ErrorMessage ?? string.Empty);
        }

        void _architectViewDelegate_ObjectTrackerCreated(object sender, ObjectTrackerCreatedEventArgs e)
        {
            Mvx.TaggedTrace(MvxTraceTag, "ObjectTracker created");
        }

        void _architectViewDelegate_ObjectTrackerCreationFailed(object sender, ObjectTrackerCreationFailedEventArgs e)
        {
            Mvx.TaggedTrace(MvxTraceTag, e.ErrorMessage ?? string.Empty);
        }

        void _architectViewDelegate_ObjectDetected(object sender, ObjectDetectedEventArgs e)
        {
            // The view model is told about the detection first; the frame capture is skipped when
            // the fragment has already been removed.
            ViewModel.OnTargetDetected();
            _scenarioView?.CaptureFrame();
            Mvx.TaggedTrace(MvxTraceTag, "{0} detected", e.ObjectName);
        }

        void _architectViewDelegate_ObjectLost(object sender, ObjectLostEventArgs e)
        {
            Mvx.TaggedTrace(MvxTraceTag, "{0} lost", e.ObjectName);
        }

        void _architectViewDelegate_ObjectTrackingFailed(object sender, ObjectTrackingFailedEventArgs e)
        {
            Mvx.TaggedTrace(MvxTraceTag, e.ErrorMessage ?? string.Empty);
        }

    }

}
