/*
 * Contract for logging exceptions with caller details and optionally alerting the user.
 * ReportException does not wait for the alert, while ReportExceptionAsync completes once the
 * alert's callback runs.
 * Reports exceptions synchronously or asynchronously, showing an alert by default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ObdeNo.Core
{
    public interface IExceptionReportingService
    {
        /// <summary>
        /// C# fills memberName, sourceFilePath and sourceLineNumber at the call site through the
        /// caller-info attributes, so callers pass only the exception and, if needed, showAsAlert.
        /// </summary>
        void ReportException(Exception exception, bool showAsAlert = true, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0);
        Task ReportExceptionAsync(Exception exception, bool showAsAlert = true, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0);
    }
}
