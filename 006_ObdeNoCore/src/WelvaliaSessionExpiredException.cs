/*
 * Session-expiry error whose ShouldShowAlertMessage is false, so a handler that honours the flag
 * shows no alert. It always needs a message and can wrap the cause.
 */
using System;

namespace ObdeNo.Core
{
	public class WelvaliaSessionExpiredException : NMException
	{
		public WelvaliaSessionExpiredException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}

		public WelvaliaSessionExpiredException(string message, Exception baseException) : base(message, baseException)
		{
			// Intentionally left blank unless centrally handled
		}

		public override bool ShouldShowAlertMessage => false;
	}
}
