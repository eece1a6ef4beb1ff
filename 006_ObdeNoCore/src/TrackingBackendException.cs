/*
 * Marks failures in the tracking backend layer. It keeps every NMException default, so the generic
 * localized alert title and message apply.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class TrackingBackendException : NMException
    {
		public TrackingBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public TrackingBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public TrackingBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
