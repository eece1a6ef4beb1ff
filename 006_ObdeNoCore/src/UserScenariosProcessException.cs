/*
 * Marks failures in user-scenario processing. It can wrap an inner exception, and it keeps every
 * NMException default, so the alert shows the generic localized error title and message.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class UserScenariosProcessException : NMException
    {
		public UserScenariosProcessException()
		{
			// Intentionally left blank unless centrally handled
		}
		public UserScenariosProcessException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
        public UserScenariosProcessException(string message, System.Exception innerException) : base(message, innerException)
        {
            // Intentionally left blank unless centrally handled
        }
    }
}
