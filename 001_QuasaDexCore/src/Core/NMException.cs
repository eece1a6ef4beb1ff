using System;

namespace QuasaDex.Core.Core
{
    /// <summary>
    /// Base error type that also carries the title and text used for user alerts.
    /// </summary>
    public class NMException : Exception
    {
        public NMException()
        { }

        public NMException(string message)
            : base(message)
        { }

        public NMException(string message, Exception e)
            : base(message, e)
        { }

        /// <summary>
        /// Defaults to Message; subclasses can override to give more detail for logs than the alert
        /// shows.
        /// </summary>
        public virtual string DebugMessage => Message;

        /// <summary>
        /// Returns a bool indicating whether or not the alert message should be shown to the
        /// end user.  By default, this returns true.  However, there may be cases in which
        /// an inner exception actually has a more user-friendly message, in which case the
        /// alert box will duplicate that information.  For example, for web service errors,
        /// this should return <c>false</c>.
        /// </summary>
        public virtual bool ShouldShowAlertMessage => true;

        public virtual string AlertTitle => "Unexpected Exception";

        /// <summary>
        /// Prefers the inner exception's text, so a wrapped error surfaces the underlying message;
        /// falls back to Message when there is no inner exception.
        /// </summary>
        public virtual string AlertMessage => InnerException?.Message ?? Message;
    }
}
