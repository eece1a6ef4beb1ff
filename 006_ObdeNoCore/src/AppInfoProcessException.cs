/*
 * Marks failures in app-info processing. All alert behaviour is inherited from NMException, so the
 * user sees the generic localized error title and message.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class AppInfoProcessException : NMException
    {
		public AppInfoProcessException()
		{
			// Intentionally left blank unless centrally handled
		}
		public AppInfoProcessException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public AppInfoProcessException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
