/*
 * Marks failures in the user-machines backend layer. It inherits all NMException defaults, so the
 * alert shows the generic localized title and message.
 */
using System;

namespace ObdeNo.Core
{
    [Serializable()]
    public class UserMachinesBackendException : NMException
    {
		public UserMachinesBackendException()
		{
			// Intentionally left blank unless centrally handled
		}
		public UserMachinesBackendException(string message) : base(message)
		{
			// Intentionally left blank unless centrally handled
		}
		public UserMachinesBackendException(string message, Exception e) : base(message, e)
		{
			// Intentionally left blank unless centrally handled
		}
    }
}
