using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using QuasaDex.Core.Core;
using Xunit;

namespace Tests.QuasaDexCore
{
    public class QuasaDexCoreTests
    {
        private class TestApp : NMApp
        {
            public readonly List<string> Calls = new List<string>();
            protected override IMvxAppStart CreateAppStart() => new MvxAppStart<NMViewModel>();
            protected override void OnAppFinishedLaunching() => Calls.Add("finished");
            protected override void OnAppWillEnterForeground() => Calls.Add("foreground");
            protected override void OnAppDidEnterBackground() => Calls.Add("background");
        }

        [Fact]
        public void NMAppTurnsLifecycleMessagesIntoHooksAndRegistersTheAppStart()
        {
            var messenger = Container.Reset();
            var app = new TestApp();
            app.Initialize();

            messenger.Publish(new NMAppWillFinishLaunchingMessage(this));
            messenger.Publish(new NMAppFinishedLaunchingMessage(this));
            messenger.Publish(new NMAppDidEnterBackgroundMessage(this));
            messenger.Publish(new NMAppWillEnterForegroundMessage(this));

            Assert.True(Mvx.CanResolve<IMvxAppStart>());
            Assert.Equal(new[] { "finished", "background", "foreground" }, app.Calls);
        }

        [Fact]
        public void SectionViewItemsShareTheirItemsThroughTheTypedViews()
        {
            var section = new NMListSectionViewItem<string, int>();
            var changed = new List<string>();
            section.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            section.Items = new List<string> { "a", "b" };
            section.Header = 3;

            Assert.Equal(new[] { "a", "b" }, ((NMSectionViewItem<string>)section).Items);
            Assert.Equal(3, ((NMSectionViewItem)section).Header);
            Assert.Equal(new[] { "Items", "Header" }, changed);
            ((NMSectionViewItem)section).Items = new[] { 1 };
            Assert.Throws<InvalidCastException>(() => ((NMSectionViewItem<string>)section).Items);
        }

        private static IEnumerable<string> Sequence()
        {
            yield return "a";
            yield return null;
            yield return "c";
        }

        [Fact]
        public void IndexOfFindsElementsInListsAndPlainSequences()
        {
            Assert.Equal(1, new List<string> { "a", "c" }.IndexOf("c"));
            Assert.Equal(1, Sequence().IndexOf<string>(null));
            Assert.Equal(2, Sequence().IndexOf("c"));
            Assert.Equal(-1, Sequence().IndexOf("x"));
        }

        private class PermissionService : AbstractNMPermissionService
        {
            public NMPermissionStatus Status;
            public override Task<NMPermissionStatus> GetPermissionStatus(NMPermission permission) => Task.FromResult(Status);
            public override Task<NMPermissionStatus> RequestPermission(NMPermission permission) => Task.FromResult(Status);
            public override bool CanOpenSystemSettings() => false;
            public override void OpenSystemSettings() { }
        }

        [Fact]
        public async Task PermissionServiceRunsTheCallbackOnlyWhenGranted()
        {
            var service = new PermissionService { Status = NMPermissionStatus.Granted };
            var ran = 0;
            await service.EnsureInvokedWithPermissionGranted(NMPermission.Camera, () => { ran++; return Task.CompletedTask; });
            Assert.Equal(1, ran);

            service.Status = NMPermissionStatus.Denied;
            var e = await Assert.ThrowsAsync<NMPermissionException>(() =>
                service.EnsureInvokedWithPermissionGranted(NMPermission.Camera, () => { ran++; return Task.CompletedTask; }));
            Assert.Equal(1, ran);
            Assert.Contains("Camera", e.Message);
        }
    }
}
