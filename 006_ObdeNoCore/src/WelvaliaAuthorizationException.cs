/*
 * Marks authorization failures. Nothing is overridden, so ShouldShowAlertMessage stays true, and
 * the generic localized error title and message are used.
 */
using System;

namespace ObdeNo.Core
{
    public class WelvaliaAuthorizationException : NMException
    {
		public WelvaliaAuthorizationException()
		{
			// Intentionally left blank unless centrally handled
		}
		public WelvaliaAuthorizationException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public WelvaliaAuthorizationException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
