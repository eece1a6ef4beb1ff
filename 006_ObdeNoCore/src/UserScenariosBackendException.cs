/*
 * Marks failures in the user-scenarios backend layer. All alert behaviour comes from NMException,
 * so the generic localized title and message are used.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class UserScenariosBackendException : NMException
    {
		public UserScenariosBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public UserScenariosBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public UserScenariosBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
