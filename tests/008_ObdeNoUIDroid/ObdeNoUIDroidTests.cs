using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using ObdeNo.Core;
using ObdeNo.UI.Droid;
using ObdeNo.UI.Droid.Classes.Widget;
using Org.Json;
using QuasaDex.Core.Core;
using Xunit;

namespace Tests.ObdeNoUIDroid
{
    public class ObdeNoUIDroidTests
    {
        private class RecordingPresenter : IMvxViewDispatcher
        {
            public readonly List<string> Shown = new List<string>();
            public bool ShowViewModel(MvxViewModelRequest request)
            {
                Shown.Add(request.ViewModelType.Name);
                MvxViewModelLoader.LoadViewModel(request);
                return true;
            }
            public bool ChangePresentation(MvxPresentationHint hint) => true;
        }

        [Fact]
        public void LauncherRunsSetupShowsTheDashboardAndReportsBackgroundAndForeground()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "obdeno-tests", Guid.NewGuid().ToString("N")));
            Mvx.ClearAll();
            var presenter = new RecordingPresenter();
            Mvx.RegisterSingleton<IMvxViewDispatcher>(presenter);
            var instrumentation = new Instrumentation();
            var application = instrumentation.NewApplication(typeof(MainApplication));
            var splash = instrumentation.NewActivity(typeof(SplashScreen), application);
            instrumentation.CallActivityOnCreate(splash, null);
            instrumentation.CallActivityOnStart(splash);
            instrumentation.CallActivityOnResume(splash);
            Assert.Equal(new[] { "RootViewModel", "DashboardViewModel" }, presenter.Shown);
            Assert.False(Mvx.Resolve<IUserPreferencesService>().IsFirstLaunch);

            var lifecycle = new List<string>();
            var messenger = Mvx.Resolve<IMvxMessenger>();
            var tokens = new[] { messenger.Subscribe<NMAppDidEnterBackgroundMessage>(m => lifecycle.Add("background")),
                messenger.Subscribe<NMAppWillEnterForegroundMessage>(m => lifecycle.Add("foreground")) };
            instrumentation.CallActivityOnStop(splash);
            instrumentation.CallActivityOnStart(splash);
            Assert.Equal(new[] { "background", "foreground" }, lifecycle);
        }

        [Fact]
        public void ProductGroupCellIsMeasuredSquareFromItsWidth()
        {
            var cell = new ProductGroupCellLayout(new Context());
            cell.Measure(MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(500, MeasureSpecMode.Exactly));
            Assert.Equal((300, 300), (cell.MeasuredWidth, cell.MeasuredHeight));
        }

        [Fact]
        public void PreviewSizeIsTheSmallestLargeEnoughMatchThenTheLargestSmallerThenTheFirst()
        {
            var ratio = new Size(4032, 3024);
            Size[] choices = { new Size(1920, 1080), new Size(1920, 1440), new Size(1280, 960), new Size(640, 480) };
            Size chosen = CameraPreviewSizeUtils.ChooseOptimalSize(choices, 1280, 960, ratio);
            Assert.Equal((1280, 960), (chosen.Width, chosen.Height));
            chosen = CameraPreviewSizeUtils.ChooseOptimalSize(choices, 4000, 3000, ratio);
            Assert.Equal((1920, 1440), (chosen.Width, chosen.Height));
            chosen = CameraPreviewSizeUtils.ChooseOptimalSize(new[] { new Size(1920, 1080), new Size(1280, 720) }, 1280, 960, ratio);
            Assert.Equal((1920, 1080), (chosen.Width, chosen.Height));
        }

        [Fact]
        public void SceneCallbacksBecomeTheEventNamedByTheirSource()
        {
            var architectViewDelegate = new ArchitectViewDelegate();
            var raised = new List<string>();
            architectViewDelegate.ObjectDetected += (s, e) => raised.Add("detected " + e.ObjectName);
            architectViewDelegate.ObjectLost += (s, e) => raised.Add("lost " + e.ObjectName);
            architectViewDelegate.ObjectTrackerCreated += (s, e) => raised.Add("tracker");
            architectViewDelegate.TargetCollectionResourceLoadingFailed += (s, e) => raised.Add("failed " + (e.ErrorMessage ?? "null"));

            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"didDetectObject\",\"info\":\"pump\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"didCreateObjectTracker\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"didFailToLoadTargetCollectionResource\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"DidLoseObject\",\"info\":\"pump\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"log\",\"info\":\"pump\"}"));

            Assert.Equal(new[] { "detected pump", "tracker", "failed null" }, raised);
            Assert.Throws<JSONException>(() => architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"info\":\"pump\"}")));
        }
    }
}
