/*
 * Marks a cancelled login. ShouldShowAlertMessage stays true, so under the base rules a cancel
 * also shows the generic error alert.
 */
using System;

namespace ObdeNo.Core
{
    public class WelvaliaLoginCanceledException : NMException
    {
		public WelvaliaLoginCanceledException()
		{
			// Intentionally left blank unless centrally handled
		}
		public WelvaliaLoginCanceledException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public WelvaliaLoginCanceledException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
