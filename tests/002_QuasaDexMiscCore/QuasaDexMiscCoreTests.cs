using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Misc.Core.App;
using Xunit;

namespace Tests.QuasaDexMiscCore
{
    public class QuasaDexMiscCoreTests
    {
        private class QueueDispatcher : IMvxMainThreadDispatcher
        {
            public readonly Queue<Action> Queue = new Queue<Action>();
            public bool RequestMainThreadAction(Action action, bool maskExceptions = true) { Queue.Enqueue(action); return true; }
        }

        /// <summary>Answers each alert by pressing the button it is told to press.</summary>
        private class AnsweringAlertService : NMMainThreadDispatchingAlertService
        {
            public string Answer;
            protected override void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
                => (Answer == "dismiss" ? onDismissedWithConfirm : onConfirm)();
            protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
                => (Answer == "decline" ? onDecline : onConfirm)();
            protected override void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
                => onConfirm();
            protected override void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
                => onDismissedWithDecline();
            protected override void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null)
                => onConfirm(1);
        }

        [Fact]
        public async Task AlertsAreShownOnTheMainThreadAndAnsweredThroughTheAsyncVariants()
        {
            Mvx.ClearAll();
            var dispatcher = new QueueDispatcher();
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            var alerts = new AnsweringAlertService { Answer = "decline" };

            var confirmation = alerts.ShowConfirmationAlertAsync("t", "m", "yes", "no");
            Assert.False(confirmation.IsCompleted);
            dispatcher.Queue.Dequeue()();
            Assert.Equal(NMConfirmationAlertResult.Declined, await confirmation);

            alerts.Answer = "dismiss";
            var info = alerts.ShowInfoAlertAsync("t", "m");
            var multi = alerts.ShowMultiOptionAlertAsync("t", new[] { "a", "b" }, "no");
            var multiWithMessage = alerts.ShowMultiOptionAlertAsync("t", "m", new[] { "a", "b" }, "no", "ok", "pick");
            while (dispatcher.Queue.Count > 0) dispatcher.Queue.Dequeue()();
            Assert.Equal(NMInfoAlertResult.DismissedWithConfirm, await info);
            Assert.Equal(NMMultiOptionAlertResult.Declined, await multi);
            Assert.Equal(NMMultiOptionAlertResult.Confirmed, await multiWithMessage);
        }

        private class AppInfo : AbstractNMAppInfoService
        {
            public string Code;
            public override string AppId => "app";
            public override string CurrentVersionName => "2.9.1";
            public override string CurrentVersionCode => Code;
        }

        [Fact]
        public void AppInfoComparesVersionNamesNumericallyAndShowsTheCode()
        {
            var info = new AppInfo { Code = "57" };
            Assert.Equal("2.9.1 (57)", info.CurrentVersionString);
            Assert.True(info.IsVersionNewerComparedToCurrentVersion("2.10"));
            Assert.False(info.IsVersionNewerComparedToCurrentVersion("2.9.1"));
            Assert.False(info.IsVersionNewerComparedToCurrentVersion("2.9"));
            info.Code = "beta";
            Assert.Equal("2.9.1", info.CurrentVersionString);
        }
    }
}
