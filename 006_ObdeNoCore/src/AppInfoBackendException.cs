/*
 * Marks failures in the app-info backend layer. It overrides nothing, so the NMException defaults
 * apply: an alert with the generic localized error title and text.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class AppInfoBackendException : NMException
    {
		public AppInfoBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public AppInfoBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public AppInfoBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
