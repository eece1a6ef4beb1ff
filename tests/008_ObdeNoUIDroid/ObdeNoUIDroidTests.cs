/*
 * Launches the Android UI project through Instrumentation, starting at SplashScreen with app files
 * in a new folder, and drives its view models the way a user would. Navigation goes either to
 * RecordingPresenter, which only records and loads view models, or to the Android presenter, which
 * creates views and exposes the current one, against the backend replacement from Platform. Work
 * the app finishes asynchronously is awaited by polling with WaitFor. The Mvx container is global,
 * so each launch clears it and registers its presenter before the activity starts. The last few
 * tests check camera, layout, preview-size and scene-callback helpers directly, without launching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Com.Wikitude.Architect;
using MvvmCross.Droid.Views;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Runtime;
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
using Path = System.IO.Path;

namespace Tests.ObdeNoUIDroid
{
    public class ObdeNoUIDroidTests
    {
        /// <summary>
        /// Stands in for the presenter: records the type name of every view model requested, in
        /// order, and accepts presentation hints without acting on them.
        /// </summary>
        private class RecordingPresenter : IMvxViewDispatcher
        {
            public readonly List<string> Shown = new List<string>();
            public bool ShowViewModel(MvxViewModelRequest request)
            {
                Shown.Add(request.ViewModelType.Name);
                // Loads the requested view model so its initialisation runs as with a real
                // presenter, while no view is created.
                MvxViewModelLoader.LoadViewModel(request);
                return true;
            }
            public bool ChangePresentation(MvxPresentationHint hint) => true;
        }

        /// <summary>Launches the app as Android does, with its files in a new folder, showing view models through the given presenter.</summary>
        private static Activity Launch(Instrumentation instrumentation, Application application, IMvxViewDispatcher presenter)
        {
            // A fresh data folder per launch keeps preferences and files written by earlier tests,
            // such as the first-launch flag, out of this one.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "obdeno-tests", Guid.NewGuid().ToString("N")));
            Mvx.ClearAll();
            Tests.ObdeNoCore.Platform.CaptureAlerts();
            // The presenter is registered after the container is cleared and before the splash
            // activity is created, so navigation triggered during start-up reaches it.
            Mvx.RegisterSingleton(presenter);
            var splash = instrumentation.NewActivity(typeof(SplashScreen), application);
            // Create, start and resume are called in the order Android uses when an activity comes
            // to the front.
            instrumentation.CallActivityOnCreate(splash, null);
            instrumentation.CallActivityOnStart(splash);
            instrumentation.CallActivityOnResume(splash);
            return splash;
        }

        /// <summary>Launches the app against the backend replacement with the Android presenter, as the host does.</summary>
        private static MvxAndroidViewPresenter LaunchWithPresenter()
        {
            // The app's addresses must point at the backend replacement before launch, so any
            // requests made during start-up reach it.
            Tests.ObdeNoCore.Platform.UseBackend();
            var instrumentation = new Instrumentation();
            var application = instrumentation.NewApplication(typeof(MainApplication));
            var presenter = new MvxAndroidViewPresenter(instrumentation, application);
            Launch(instrumentation, application, presenter);
            return presenter;
        }

        private static async Task WaitFor(Func<bool> condition)
        {
            // Polls at most 100 times, 50 ms apart (about 5 seconds); the final assertion checks
            // the condition once more and fails the test if it is still false.
            for (int i = 0; i < 100 && !condition(); i++) await Task.Delay(50);
            Assert.True(condition());
        }

        [Fact]
        public void LauncherRunsSetupShowsTheDashboardAndReportsBackgroundAndForeground()
        {
            var presenter = new RecordingPresenter();
            var instrumentation = new Instrumentation();
            var splash = Launch(instrumentation, instrumentation.NewApplication(typeof(MainApplication)), presenter);
            // The root view model is shown first, then the dashboard, and nothing else.
            Assert.Equal(new[] { "RootViewModel", "DashboardViewModel" }, presenter.Shown);
            // After one launch the preference no longer reports a first launch.
            Assert.False(Mvx.Resolve<IUserPreferencesService>().IsFirstLaunch);

            var lifecycle = new List<string>();
            var messenger = Mvx.Resolve<IMvxMessenger>();
            // The tokens are kept in a local because the MvvmCross messenger holds subscriptions
            // weakly by default; dropping them could let the handlers be collected before the stop
            // and start.
            var tokens = new[] { messenger.Subscribe<NMAppDidEnterBackgroundMessage>(m => lifecycle.Add("background")),
                messenger.Subscribe<NMAppWillEnterForegroundMessage>(m => lifecycle.Add("foreground")) };
            // Stopping the activity should produce the background message, and starting it again
            // the foreground message, in that order.
            instrumentation.CallActivityOnStop(splash);
            instrumentation.CallActivityOnStart(splash);
            Assert.Equal(new[] { "background", "foreground" }, lifecycle);
        }

        [Fact]
        public async Task TheDashboardInFrontOffersLoginAndSymbolsThenTheMachinesScenariosAfterSigningIn()
        {
            var presenter = LaunchWithPresenter();
            var dashboard = Assert.IsType<DashboardView>(presenter.Current).ViewModel;
            // Placeholder items stand in while the dashboard loads; the checks below wait until
            // every placeholder has been replaced.
            await WaitFor(() => !dashboard.DashboardViewItems.OfType<DashboardViewPlaceholderViewItem>().Any());
            var login = Assert.IsType<LoginViewItem>(dashboard.DashboardViewItems[0]);
            // Before sign-in, the login item is followed by exactly one other item, titled
            // "Symbols".
            Assert.Equal("Symbols", Assert.IsType<DashboardViewItem>(Assert.Single(dashboard.DashboardViewItems.Skip(1))).Title);

            dashboard.ItemClickCommand.Execute(login);
            // Signing in shows a new dashboard view model, so the wait is for a different
            // instance, not a change to the old one.
            await WaitFor(() => presenter.Current is DashboardView view && view.ViewModel != dashboard);
            dashboard = ((DashboardView)presenter.Current).ViewModel;
            // The wait lasts until every item, with no login item or placeholder left, is a plain
            // DashboardViewItem.
            await WaitFor(() => dashboard.DashboardViewItems.All(item => item is DashboardViewItem));
            // The scenario titles come from the backend replacement's data for the signed-in user.
            Assert.Equal(new[] { "Symbols", "Find the air filter", "Manuals" }, dashboard.DashboardViewItems.Select(item => ((DashboardViewItem)item).Title));
        }

        [Fact]
        public async Task TheNewsScreenLoadsItsFirstPageOldestFirstOnceShown()
        {
            var presenter = LaunchWithPresenter();
            presenter.ShowViewModel(new MvxViewModelRequest(typeof(NewsViewModel), null, null));
            var news = Assert.IsType<NewsView>(presenter.Current).ViewModel;
            await WaitFor(() => news.HasNewsInCurrentPage);
            // The first page is listed oldest first.
            Assert.Equal(new[] { "New symbols", "Damage reports" }, news.News.Select(item => ((NewsViewItem)item).Title));

            // The next page has no items, and the bindings are told that the first page is gone.
            var changes = new List<string>();
            // Changes are recorded only from here on, so the list holds the notifications caused
            // by paging alone.
            news.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            news.NextPageCommand.Execute();
            // An empty property name is the INotifyPropertyChanged signal that all properties
            // changed; the wait also lasts until loading has stopped.
            await WaitFor(() => changes.Contains("") && !news.IsLoadingNews);
            Assert.False(news.HasNewsInCurrentPage);
            // Closing the news screen returns to the dashboard beneath it.
            news.CloseCommand.Execute();
            Assert.IsType<DashboardView>(presenter.Current);
        }

        [Fact]
        public async Task AnArScenarioRunsTheSceneOnItsArStepUntilTheObjectIsDetected()
        {
            var presenter = LaunchWithPresenter();
            await Tests.ObdeNoCore.Platform.Login();
            // The scenario needs a signed-in user and a loaded machine list before it is opened.
            await Mvx.Resolve<IMachinesProcessService>().UpdateMachines();

            presenter.ShowViewModel(new MvxViewModelRequest(typeof(UserScenariosArViewModel),
                new MvxBundle(new Dictionary<string, string> { ["scenarioIri"] = "http://www.vendor.example/semantic_model#Scenario_Filter" }), null));
            var view = Assert.IsType<UserScenariosArView>(presenter.Current);
            // The scenario begins at the QR scanner step, when no AR scene is running yet.
            await WaitFor(() => view.ViewModel.View == CurrentView.QrScanner);
            Assert.Empty(ArchitectView.Running);
            // Scanning a code and going to the next step moves to the AR step, which starts one
            // scene once its configuration exists.
            view.ViewModel.OnQrCodeScanned("FILTER-1001");
            view.ViewModel.OnNextStepCommand.Execute();
            await WaitFor(() => view.ViewModel.ArActivityConfiguration != null);
            var scene = Assert.Single(ArchitectView.Running);
            // The last JavaScript sent to the scene holds the tracker file path as a JSON string
            // literal, quotes and escapes included.
            Assert.Contains(JsonConvertPath(view.ViewModel.ArActivityConfiguration.TrackerFilePath), scene.CalledJavascript.Last());

            // A detection message sent from the world, as the scene would, makes the next step
            // available.
            ArchitectView.SendJSONObjectFromWorld("{\"source\":\"didDetectObject\",\"info\":\"filter\"}");
            Assert.True(view.ViewModel.NextStepAvailable);
            view.ViewModel.OnNextStepCommand.Execute();
            await WaitFor(() => view.ViewModel.View == CurrentView.Finished);
            // Reaching the finished step stops the AR scene.
            Assert.Empty(ArchitectView.Running);
        }

        /// <summary>Signs in and opens "report damage" for the selected machine, with the gallery in a new folder.</summary>
        private static async Task<(MvxAndroidViewPresenter Presenter, DamageReportDetailsViewModel Details, string Pictures)> OpenNewDamageReport()
        {
            var presenter = LaunchWithPresenter();
            // OBDENO_PICTURES points the gallery at a new, empty folder, so the gallery provider
            // sees only the pictures a test writes there.
            string pictures = Path.Combine(Path.GetTempPath(), "obdeno-tests", Guid.NewGuid().ToString("N"), "Pictures");
            Environment.SetEnvironmentVariable("OBDENO_PICTURES", Directory.CreateDirectory(pictures).FullName);
            await Tests.ObdeNoCore.Platform.Login();
            await Mvx.Resolve<IMachinesProcessService>().UpdateMachines();
            presenter.ShowViewModel(new MvxViewModelRequest(typeof(DamageReportDetailsViewModel), null, null));
            return (presenter, Assert.IsType<DamageReportDetailsView>(presenter.Current).ViewModel, pictures);
        }

        /// <summary>
        /// Input providers are used by index; the tests use index 0 (JPEG photo), 1 (motion JPEG
        /// video) and 2 (gallery PNG).
        /// </summary>
        private static void AddFile(DamageReportDetailsViewModel details, int provider) =>
            details.SelectInputProvider.Execute(details.InputProviders[provider]);

        [Fact]
        public async Task EachInputProviderAddsAStoredFileToTheReportAndAnEmptyGalleryIsACancelledPick()
        {
            var (_, details, pictures) = await OpenNewDamageReport();
            // The gallery provider returns null while its folder is empty, which the test treats
            // as a cancelled pick.
            Assert.Null(await details.InputProviders[2].GetFile());
            using (var picture = File.Create(Path.Combine(pictures, "dent.png")))
                Bitmap.CreateBitmap(40, 30, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 100, picture);

            for (int provider = 0; provider < 3; provider++)
            {
                AddFile(details, provider);
                // Each provider should add exactly one document, so the count after provider n is
                // n + 1.
                await WaitFor(() => details.Documents.Count == provider + 1);
            }
            Assert.Equal(new[] { "image/jpeg", "video/x-motion-jpeg", "image/png" }, details.Documents.Select(document => document.FileType));
            Assert.Equal("dent.png", details.Documents[2].FileName);
            // FileId is a path on disk, and each document's FileLength must equal the size of that
            // file.
            Assert.All(details.Documents, document => Assert.Equal(new FileInfo(document.FileId).Length, document.FileLength));
            Assert.All(details.Documents, document => Assert.True(document.FileLength > 0));
        }

        [Fact]
        public async Task ASavedDrawingIsANewImageWithTheStrokeInItsColourThatReplacesTheDocument()
        {
            var (presenter, details, pictures) = await OpenNewDamageReport();
            // A blank 100x60 ARGB bitmap is fully transparent, so any pixel the stroke misses
            // reads back as 0.
            using (var picture = File.Create(Path.Combine(pictures, "dent.png")))
                Bitmap.CreateBitmap(100, 60, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 100, picture);
            AddFile(details, 2);
            await WaitFor(() => details.Documents.Count == 1);
            string original = details.Documents[0].FileId;

            details.EditImage(details.Documents[0]);
            var draw = Assert.IsType<DrawView>(presenter.Current).ViewModel;
            // Points are in view coordinates; with the mapping the assertions imply, (point -
            // ViewPosition) / Scale, the stroke from (30, 60) to (190, 60) lands at (10, 20)..(90,
            // 20) in the image.
            draw.Scale = 2;
            draw.ViewPosition = new[] { 10f, 20f };
            draw.DrawableElements.Add(new DrawableElement { Points = { new[] { 30f, 60f }, new[] { 190f, 60f } }, Color = draw.CurrentColor, LineWidth = 8 });
            draw.SaveCommand.Execute();
            await WaitFor(() => presenter.Current is DamageReportDetailsView);

            // The document is read from the details view model's Instance, the one shown again
            // after saving.
            var document = Assert.Single(DamageReportDetailsViewModel.Instance.Documents);
            // Saving writes a new file and replaces the document rather than overwriting the
            // original.
            Assert.NotEqual(original, document.FileId);
            Assert.Equal("image/png", document.FileType);
            byte[] data = File.ReadAllBytes(document.FileId);
            var drawn = BitmapFactory.DecodeByteArray(data, 0, data.Length);
            // (50, 20) lies on the stroke, while (50, 25) lies below it and (5, 20) to the left of
            // its start, so both stay transparent.
            Assert.Equal(unchecked((int)0xFFFFFF00), drawn.GetPixel(50, 20));
            Assert.Equal(0, drawn.GetPixel(50, 25));
            Assert.Equal(0, drawn.GetPixel(5, 20));
        }

        [Fact]
        public async Task ASentReportArrivesWithItsFilesAndTheProgressReachesTheTotal()
        {
            var (presenter, details, _) = await OpenNewDamageReport();
            AddFile(details, 0);
            await WaitFor(() => details.Documents.Count == 1);
            details.DamageReport.Description = "Dented door";
            details.OnSendCommand.Execute();
            // OnSendCommand only raises the confirmation alert; it states the size in KB rounded
            // to two places, e.g. 2048 bytes gives "(2 KB)".
            Assert.Contains($"({Math.Round(details.Documents[0].FileLength / 1024.0, 2)} KB)", Tests.ObdeNoCore.Platform.Alerts.Last());

            var progress = new List<int>();
            // Progress values are recorded from this point on, so the list covers just the send.
            details.PropertyChanged += (s, e) => { if (e.PropertyName == "SendingProgressInPercentage") progress.Add(details.SendingProgressInPercentage); };
            // SendCommand performs the upload and returns to the dashboard when it is done.
            details.SendCommand.Execute();
            await WaitFor(() => presenter.Current is DashboardView);
            Assert.Equal(100, progress.Last());

            using var client = new System.Net.Http.HttpClient();
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Mvx.Resolve<IAuthorizationProcessService>().CreateAuthorizationBearerValue());
            // The stored reports for machine M-1001 are read back from the backend with the
            // signed-in user's bearer token.
            var reports = Newtonsoft.Json.Linq.JArray.Parse(await client.GetStringAsync(StringConstants.BackendBaseURL + "LivingSemanticPlatform/services/arsguide/damageReports/M-1001"));
            var report = reports.Single(r => (string)r["description"] == "Dented door");
            // The report must carry exactly one file, with the same length as the local one.
            Assert.Equal(details.Documents[0].FileLength, (long)Assert.Single(report["files"])["length"]);
        }

        /// <summary>
        /// Serialises a string as a JSON literal, e.g. C:\a becomes "C:\\a", which is how a path
        /// appears inside the JavaScript sent to the scene.
        /// </summary>
        private static string JsonConvertPath(string path) => Newtonsoft.Json.JsonConvert.SerializeObject(path);

        [Fact]
        public async Task TheChosenProductGroupIsStillChosenAfterTheAppRestarts()
        {
            Tests.ObdeNoCore.Platform.Start();
            await Mvx.Resolve<IProductGroupsProcessService>().UpdateProductGroups();
            Mvx.Resolve<IUserPreferencesService>().SelectedProductGroupId = "PG-2";

            // The container is cleared but XDG_DATA_HOME is left as Start set it, so the restarted
            // app reads the same stored preferences.
            Mvx.ClearAll();
            new Setup(new Context()).Initialize();
            await Mvx.Resolve<IProductGroupsProcessService>().UpdateProductGroups();
            // The name comes from the backend's product group PG-2, looked up again after the
            // restart.
            Assert.Equal("Excavators", Mvx.Resolve<IProductGroupsProcessService>().GetSelectedProductGroup().Name);
        }

        [Fact]
        public async Task CameraViewOpensOnceAttachedAndHandsTheNextFrameUprightInRgb()
        {
            var context = new Context();
            var windows = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            // The display is rotated to 90 degrees before the camera view is created.
            windows.DefaultDisplay.Rotation = SurfaceOrientation.Rotation90;
            var camera = new CameraView(context);
            camera.StartCameraPreview();
            // The view has not been attached to a window yet, so it is not ready for snapshots.
            Assert.False(camera.IsReadyForSnapshots);

            // Attaching the view at 480x640 opens the camera.
            windows.AddView(camera, 480, 640);
            Assert.True(camera.IsReadyForSnapshots);
            Assert.Equal(180, camera.SnapshotOrientation);
            Bitmap frame = await camera.GetCurrentImage().WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal((960, 1280), (frame.Width, frame.Height));
            int pixel = frame.GetPixel(959, 0);
            // The frame's top-right pixel must be red (red 255, green and blue below 3), which
            // checks both the orientation and the RGB channel order.
            Assert.True((pixel >> 16 & 0xFF) == 255 && (pixel >> 8 & 0xFF) < 3 && (pixel & 0xFF) < 3);
            windows.RemoveView(camera);
            // The display rotation is set back to the default used above.
            windows.DefaultDisplay.Rotation = SurfaceOrientation.Rotation0;
        }

        [Fact]
        public void ProductGroupCellIsMeasuredSquareFromItsWidth()
        {
            var cell = new ProductGroupCellLayout(new Context());
            // Width and height are both exact, yet the cell takes its height from the width:
            // 300x300, not 300x500.
            cell.Measure(MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(500, MeasureSpecMode.Exactly));
            Assert.Equal((300, 300), (cell.MeasuredWidth, cell.MeasuredHeight));
        }

        [Fact]
        public void PreviewSizeIsTheSmallestLargeEnoughMatchThenTheLargestSmallerThenTheFirst()
        {
            // The target aspect ratio is 4:3; three of the four choices (1920x1440, 1280x960,
            // 640x480) match it.
            var ratio = new Size(4032, 3024);
            Size[] choices = { new Size(1920, 1080), new Size(1920, 1440), new Size(1280, 960), new Size(640, 480) };
            Size chosen = CameraPreviewSizeUtils.ChooseOptimalSize(choices, 1280, 960, ratio);
            // The smallest matching size that is at least 1280x960 is 1280x960 itself.
            Assert.Equal((1280, 960), (chosen.Width, chosen.Height));
            chosen = CameraPreviewSizeUtils.ChooseOptimalSize(choices, 4000, 3000, ratio);
            // No matching size reaches 4000x3000, so the largest smaller match, 1920x1440, is
            // chosen.
            Assert.Equal((1920, 1440), (chosen.Width, chosen.Height));
            chosen = CameraPreviewSizeUtils.ChooseOptimalSize(new[] { new Size(1920, 1080), new Size(1280, 720) }, 1280, 960, ratio);
            // Neither choice is 4:3, so the first one in the list is returned.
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
            // A failure message without info arrives with a null ErrorMessage, recorded here as
            // "null".
            architectViewDelegate.TargetCollectionResourceLoadingFailed += (s, e) => raised.Add("failed " + (e.ErrorMessage ?? "null"));

            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"didDetectObject\",\"info\":\"pump\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"didCreateObjectTracker\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"didFailToLoadTargetCollectionResource\"}"));
            // "DidLoseObject" and "log" raise nothing, so only the exact source names map to
            // events.
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"DidLoseObject\",\"info\":\"pump\"}"));
            architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"source\":\"log\",\"info\":\"pump\"}"));

            Assert.Equal(new[] { "detected pump", "tracker", "failed null" }, raised);
            // A message without a source field throws JSONException rather than being ignored.
            Assert.Throws<JSONException>(() => architectViewDelegate.HandleJSONObjectReceivedByArchitectWorld(new JSONObject("{\"info\":\"pump\"}")));
        }
    }
}
