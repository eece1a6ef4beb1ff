/*
 * Logs exceptions with the calling member, file and line, then optionally shows an alert. Both
 * public entry points funnel into ReportExceptionAsyncInternal. That method sends NMException to a
 * path that uses the exception's own messages and alert flag, and anything else to a generic path
 * with resource-string texts. Outside NMException, cancellation exceptions are logged but not
 * alerted. In the Develop build, alerts show the developer message instead of the user text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Platform;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
    public class ExceptionReportingService : IExceptionReportingService
    {
		private readonly IConfigurationService _configurationService;
		private readonly INMAlertService _alertService;

		public ExceptionReportingService(IConfigurationService configurationService, INMAlertService alertService)
		{
			_configurationService = configurationService;
			_alertService = alertService;
		}

		/// <summary>
		/// async void means the caller cannot await this and continues at the first await; use
		/// ReportExceptionAsync when the next step must wait for the alert. memberName,
		/// sourceFilePath and sourceLineNumber are filled in at the call site by the caller-info
		/// attributes.
		/// </summary>
		public async void ReportException(Exception exception, bool showAsAlert = true, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0)
		{
			await ReportExceptionAsyncInternal(exception, showAsAlert, memberName, sourceFilePath, sourceLineNumber);
		}

		public Task ReportExceptionAsync(Exception exception, bool showAsAlert = true, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0)
		{
			return ReportExceptionAsyncInternal(exception, showAsAlert, memberName, sourceFilePath, sourceLineNumber);
        }

		private async Task ReportExceptionAsyncInternal(Exception exception, bool showAsAlert = true, string memberName = "", string sourceFilePath = "", int sourceLineNumber = 0)
        {
			// The NMException check comes first, so the cancellation rule below does not apply to
			// NMException types.
			if (exception is NMException nmException)
			{
				await ReportExceptionInternal(nmException, showAsAlert, memberName, sourceFilePath, sourceLineNumber);
			}
			else
			{
				if(ShouldPreventAlertForExceptionType(exception)){
                    showAsAlert = false;
                }
				await ReportGenericExceptionInternal(exception, showAsAlert, memberName, sourceFilePath, sourceLineNumber);
			} 
        }

		protected async Task ReportExceptionInternal(NMException reportableException, bool showAsAlert, string memberName, string sourceFilePath, int sourceLineNumber)
		{
			var debugMsg = reportableException.DebugMessage;
			Mvx.Error("ERROR: {0} ({1}:{2}): {3}\n{4}", memberName, sourceFilePath, sourceLineNumber, debugMsg, reportableException);

			// An alert appears only when both the caller's showAsAlert and the exception's own
			// ShouldShowAlertMessage are true.
			if (showAsAlert && reportableException.ShouldShowAlertMessage)
			{
				var alertMessage = _configurationService.UseDebugMessagesInExceptionAlerts ? debugMsg : reportableException.AlertMessage;
				await ShowInfoAlertAsync(reportableException.AlertTitle, alertMessage);
			}
		}

        private async Task ReportGenericExceptionInternal(Exception exception, bool showAsAlert, string memberName, string sourceFilePath, int sourceLineNumber)
		{
			Mvx.Error("ERROR: {0} ({1}:{2}) failed with an unexpected exception: {3}", memberName, sourceFilePath, sourceLineNumber, exception);

			if (showAsAlert)
			{
				var alertTitle = NMResources.GetString("DefaultExceptionTitle");
				// Develop builds show the raw exception message; other builds show a generic
				// localized message.
				var alertMessage = _configurationService.UseDebugMessagesInExceptionAlerts ? exception.Message : NMResources.GetString("DefaultExceptionMessage");
				await ShowInfoAlertAsync(alertTitle, alertMessage);
			}
		}

		/// <summary>
		/// Turns the callback-based alert into a Task that completes when either callback runs;
		/// TrySetResult lets both callbacks fire without the second one throwing.
		/// </summary>
		private Task ShowInfoAlertAsync(string title, string message)
		{
			var taskCompletionSource = new TaskCompletionSource<bool>();
			_alertService.ShowInfoAlert(title, message, NMResources.GetString("CommonOk"),
				() => taskCompletionSource.TrySetResult(true),
				() => taskCompletionSource.TrySetResult(true));
			return taskCompletionSource.Task;
		}

        /// <summary>
        /// The is check matches OperationCanceledException and its subclasses, such as
        /// TaskCanceledException.
        /// </summary>
        private bool ShouldPreventAlertForExceptionType(Exception ex){
            return (ex is OperationCanceledException);
        }
    }
}
