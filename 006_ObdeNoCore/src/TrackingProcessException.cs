/*
 * Marks failures in tracking processing. Nothing is overridden, so an alert with the generic
 * localized error title and message is shown.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class TrackingProcessException : NMException
    {
		public TrackingProcessException()
		{
			// Intentionally left blank unless centrally handled
		}
		public TrackingProcessException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public TrackingProcessException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
