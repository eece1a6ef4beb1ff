using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using ObdeNo.Core;
using Xunit;

namespace Tests.ObdeNoCore
{
    public class ObdeNoCoreTests
    {
        [Fact]
        public async Task LoginLoadsTheUsersMachinesAndSelectsTheFirst()
        {
            Platform.Start();
            var machines = Mvx.Resolve<IMachinesProcessService>();
            await machines.UpdateMachines();
            Assert.Null(machines.GetSelectedMachine());

            await Platform.Login();
            Assert.Equal("user", Mvx.Resolve<IAuthorizationProcessService>().CurrentLoggedInName);
            await machines.UpdateMachines();
            Assert.Equal(new[] { "M-1001", "M-2001" }, (await machines.GetAllMachines()).Select(m => m.LiUID));
            Assert.Equal("M-1001", machines.GetSelectedMachineId());
            Assert.Equal(2, (await Mvx.Resolve<IMachineDataService>().ReadMachines()).Count);
        }

        [Fact]
        public async Task SymbolsOfTheSelectedMachineAndTheirInfoComeFromTheBackend()
        {
            Platform.Start();
            await Platform.Login();
            await Mvx.Resolve<IMachinesProcessService>().UpdateMachines();
            var symbols = Mvx.Resolve<ISymbolProcessService>();
            await symbols.UpdateSymbols();
            Assert.Equal("S-OIL", Assert.Single(await symbols.GetAllSymbolsAsync()).Id);

            var info = await Mvx.Resolve<ISymbolInfoProcessService>().GetSymbolInfo("M-1001", "S-OIL");
            Assert.Equal("Checking the engine oil", Assert.Single(info.Links).Title);
            await Assert.ThrowsAnyAsync<Exception>(() => Mvx.Resolve<ISymbolInfoProcessService>().GetSymbolInfo("M-1001", "S-NONE"));
        }

        [Fact]
        public async Task TriggerIsSentOnlyForAKnownMachineOfASignedInUser()
        {
            Platform.Start();
            var triggers = Mvx.Resolve<ITriggerBackendService>();
            await Assert.ThrowsAsync<WelvaliaLoginCanceledException>(() => triggers.SendTriggerForLiUid("M-1001"));
            await Platform.Login();
            Assert.True(await triggers.SendTriggerForLiUid("M-1001"));
            await Assert.ThrowsAsync<TrackingBackendException>(() => triggers.SendTriggerForLiUid("M-9999"));
        }

        [Fact]
        public async Task UserScenariosOfAMachineLeadToActivitiesAndTrackingFiles()
        {
            Platform.Start();
            await Platform.Login();
            var scenarios = Mvx.Resolve<IUserScenariosProcessService>();
            Assert.Equal(2, (await scenarios.GetAllUserScenariosAsync(null)).Count);
            var scenario = (await scenarios.GetAllUserScenariosAsync("M-1001")).Single(s => s.MachineSpecific);

            var activities = await scenarios.GetUserScenarioActivitiesAsync("M-1001", scenario.Iri);
            Assert.Equal(new[] { UserScenarioActivityType.QrCode, UserScenarioActivityType.Ar }, activities.Select(a => a.Type));
            var path = await scenarios.GetTrackingFilePathAfterDownloading(activities[1].TrackingFiles[0], "scenario");
            Assert.Equal(10, new System.IO.FileInfo(path).Length);

            // A response that names no file is refused for its empty name.
            var failure = await Assert.ThrowsAsync<UserScenariosProcessException>(() => scenarios.GetTrackingFilePathAfterDownloading(Platform.BackendUrl + "/appInfo", "scenario"));
            Assert.IsType<InvalidDataException>(failure.InnerException);
        }

        private class UndeletableFileStore : MvxFileStore, IMvxFileStore
        {
            public UndeletableFileStore(string root) : base(root) { }
            public new void DeleteFile(string path) => throw new IOException("read-only");
        }

        [Fact]
        public async Task AStoredSymbolsFileThatCanBeNeitherReadNorDeletedFailsTheUpdateAndEndsIt()
        {
            Platform.Start();
            var store = new UndeletableFileStore(Mvx.Resolve<IMvxFileStore>().NativePath(""));
            Mvx.Resolve<IUserPreferencesService>().SelectedProductGroupId = "PG-1";
            store.WriteFile(ProductGroupExtensionMethods.GetSymbolFilename("PG-1"), "not json");
            Mvx.RegisterSingleton<IMvxFileStore>(store);
            var symbols = Mvx.IocConstruct<SymbolsProcessService>();
            await symbols.UpdateSymbols();
            Assert.False(symbols.IsUpdatingSymbols);
            await Assert.ThrowsAsync<SymbolsProcessException>(() => symbols.WaitForUpdateIfNecessary());
        }

        [Fact]
        public async Task ProductGroupSelectionIsKeptInThePreferences()
        {
            Platform.Start();
            var groups = Mvx.Resolve<IProductGroupsProcessService>();
            await groups.UpdateProductGroups();
            Assert.Equal(new[] { "Loaders", "Excavators" }, (await groups.GetAllProductGroups()).Select(g => g.Name));
            Mvx.Resolve<IUserPreferencesService>().SelectedProductGroupId = "PG-2";
            Assert.Equal("Excavators", groups.GetSelectedProductGroup().Name);
            groups.ResetProductGroupSelection();
            Assert.Null(groups.GetSelectedProductGroup());
        }

        [Fact]
        public async Task ProductGroupsThatFailToLoadEndTheLoadingStateWithAnAlert()
        {
            Platform.Start();
            StringConstants.BackendBaseURL = Platform.BackendUrl + "/missing/";
            var selection = (ProductGroupSelectionViewModel)MvxViewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(ProductGroupSelectionViewModel), null, null));
            selection.OnViewModelWillAppear();
            for (int i = 0; i < 100 && Platform.Alerts.Count == 0; i++) await Task.Delay(50);
            Assert.Single(Platform.Alerts);
            Assert.False(selection.IsLoading);
        }

        [Fact]
        public async Task PreferencesDataContainerAndJsonFilesKeepWhatIsStored()
        {
            Platform.Start();
            var preferences = Mvx.Resolve<IUserPreferencesService>();
            Assert.False(preferences.IsFirstLaunch);
            preferences.FavoriteMachineIds = new HashSet<string> { "M-1", "M-1", "M-2" };
            Assert.Equal(2, preferences.FavoriteMachineIds.Count);

            var container = Mvx.Resolve<IDataContainerService>();
            container.SaveData("key", 42);
            Assert.True(container.TryGetData("key", true, out int value));
            Assert.Equal(42, value);
            Assert.False(container.TryGetData("key", false, out value));

            var files = Mvx.Resolve<IFileService>();
            await files.SaveList<string>(new List<string> { "a", "b" }, "list.json");
            Assert.Equal(new[] { "a", "b" }, await files.ReadList<string>("list.json"));
        }

        [Fact]
        public async Task AnExpiringTokenIsRefreshedAndARejectedTokenOrRefreshEndsTheSession()
        {
            Platform.Start();
            await Platform.Login();
            var data = Mvx.Resolve<IAuthorizationDataService>();
            var login = data.AuthInfo;
            var storage = Mvx.Resolve<ISecureDataStorageService>();
            Assert.Equal(login.AccessToken, storage.AccessToken);

            data.AuthInfo = new AuthorizationInfo(login.AccessToken, login.RefreshToken, login.IdentityToken, DateTime.Now.AddMinutes(10));
            Assert.True(await Mvx.Resolve<ITriggerBackendService>().SendTriggerForLiUid("M-1001"));
            Assert.NotEqual(login.RefreshToken, storage.RefreshToken);

            data.AuthInfo = new AuthorizationInfo("rejected", login.RefreshToken, login.IdentityToken, DateTime.Now.AddHours(5));
            await Assert.ThrowsAsync<WelvaliaAuthorizationException>(() => Mvx.Resolve<ITriggerBackendService>().SendTriggerForLiUid("M-1001"));
            Assert.Null(data.AuthInfo);
            Assert.True(string.IsNullOrEmpty(data.LoggedInName));

            data.AuthInfo = new AuthorizationInfo(login.AccessToken, login.RefreshToken, login.IdentityToken, DateTime.Now.AddMinutes(10));
            await Assert.ThrowsAsync<WelvaliaSessionExpiredException>(() => Mvx.Resolve<IAuthorizationProcessService>().RefreshAccessToken());
            Assert.False(Mvx.Resolve<IAuthorizationProcessService>().IsAuthorized);
        }

        [Fact]
        public void APageAskedToLoadAfterClearingCookiesLoadsOnceTheyAreCleared()
        {
            Platform.Start();
            var page = new ArScannerIconInfoViewModel();
            page.StartLoading("Help", Platform.BackendUrl + "/help", true);
            Assert.True(page.ShouldClearCookies);
            Assert.Null(page.ContentUrl);
            page.DidClearCookies();
            Assert.Equal(Platform.BackendUrl + "/help", page.ContentUrl);
        }

        [Fact]
        public void AverageImageBrightnessWeighsEveryPixelAlike()
        {
            byte[] pixels = { 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255, 255 };
            Assert.Equal(1 / 3.0, ImageDataCalculation.CalculateAverageImageBrightness(pixels), 6);
        }

        [Fact]
        public void ReportedExceptionsAreShownWithTheDeveloperMessageInDevelopBuilds()
        {
            Platform.Start();
            Mvx.Resolve<IExceptionReportingService>().ReportException(new InvalidOperationException("broken"));
            Assert.Contains("broken", Assert.Single(Platform.Alerts));
        }

        [Fact]
        public async Task ADamageReportIsSavedForTheSelectedMachineAndSent()
        {
            Platform.Start();
            await Platform.Login();
            await Mvx.Resolve<IMachinesProcessService>().UpdateMachines();
            var reports = Mvx.Resolve<IDamageReportProcessService>();
            var report = new DamageReport { Description = "Cracked window" };
            await reports.SaveDamageReport(report);
            Assert.Equal("M-1001", Assert.Single(await reports.GetDamageReports()).LiUID);

            await reports.SendDamageReport(report, new CancellationTokenSource());
            report.LiUID = "M-9999";
            await Assert.ThrowsAsync<DamageReportBackendException>(() => reports.SendDamageReport(report, new CancellationTokenSource()));
        }

        [Fact]
        public void AReportWithoutDescriptionIsRefusedWithTheFieldNamedInTheError()
        {
            Platform.Start();
            var details = (DamageReportDetailsViewModel)MvxViewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(DamageReportDetailsViewModel), null, null));
            Assert.False(details.IsDamageReportValid);
            Assert.Empty(Platform.Alerts);
            details.OnSendCommand.Execute();
            Assert.Equal("Description is required. Description may have at most 4000 characters", details.Error);
            Assert.Contains("Please select a machine first.", Assert.Single(Platform.Alerts));
        }

        [Fact]
        public async Task AppInfoAndNewsComeFromTheServiceAndTheInfoFallsBackToTheResource()
        {
            Platform.Start();
            var appInfo = Mvx.Resolve<IAppInfoProcessService>();
            Assert.Equal("+49 000 000", (await appInfo.GetAppInfo()).App.Phone);
            var news = await appInfo.GetAppNews("en", 2, 5);
            Assert.Equal(2, news.TotalRecordCount);
            Assert.Equal("Damage reports", Assert.Single(news.Response).Title);

            Platform.Start();
            StringConstants.AppInfoUrl = Platform.BackendUrl + "/missing";
            Assert.Empty((await Mvx.Resolve<IAppInfoProcessService>().GetAppInfo()).App.Phone);
        }
    }
}
